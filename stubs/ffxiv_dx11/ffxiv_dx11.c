/*
 * Stand-in for the game client, which can't run here. Build it with
 *     gcc -o stubs/ffxiv_dx11/ffxiv_dx11 stubs/ffxiv_dx11/ffxiv_dx11.c
 * and start it as
 *     stubs/ffxiv_dx11/ffxiv_dx11 NAME INSTANCE WORLD
 * It maps a sparse file named ffxiv_dx11.exe as its module image, holds the character name at
 * +0x1929369, the instance at the end of the pointer chain +0x18DFF10,0x1710,0x8,0x700,0x98,0x114
 * and the world at the end of +0x18B47F8,0x18,0x288, prints its process ID and waits until it is
 * ended, then removes the file.
 */
#include <fcntl.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

#define IMAGE_SIZE 0x1A00000

static char folder[] = "/tmp/ffxiv_dx11.XXXXXX";
static char image[64];

/* Removes the image; ends the process with 0 when a signal ended it, 1 on a failed start. */
static void cleanup(int sig)
{
    unlink(image);
    rmdir(folder);
    _exit(sig == 0);
}

/* Stores at 'at' a pointer to a new block for each offset in turn; returns the last address. */
static char *chain(char *at, const long *offsets, int count)
{
    for (int i = 0; i < count; i++)
    {
        char *block = calloc(1, offsets[i] + 8);
        memcpy(at, &block, sizeof block);
        at = block + offsets[i];
    }
    return at;
}

int main(int argc, char **argv)
{
    static const long instance_chain[] = { 0x1710, 0x8, 0x700, 0x98, 0x114 };
    static const long world_chain[] = { 0x18, 0x288 };

    if (argc != 4)
    {
        fprintf(stderr, "usage: %s NAME INSTANCE WORLD\n", argv[0]);
        return 2;
    }
    if (!mkdtemp(folder))
    {
        perror("mkdtemp");
        return 1;
    }
    snprintf(image, sizeof image, "%s/ffxiv_dx11.exe", folder);
    signal(SIGTERM, cleanup);
    signal(SIGINT, cleanup);
    signal(SIGHUP, cleanup);

    int fd = open(image, O_RDWR | O_CREAT, 0600);
    char *base;
    if (fd < 0 || ftruncate(fd, IMAGE_SIZE) != 0
        || (base = mmap(NULL, IMAGE_SIZE, PROT_READ | PROT_WRITE, MAP_PRIVATE, fd, 0)) == MAP_FAILED)
    {
        perror(image);
        cleanup(0);
    }

    strncpy(base + 0x1929369, argv[1], 31);
    uint16_t instance = (uint16_t)atoi(argv[2]);
    uint16_t world = (uint16_t)atoi(argv[3]);
    memcpy(chain(base + 0x18DFF10, instance_chain, 5), &instance, 2);
    memcpy(chain(base + 0x18B47F8, world_chain, 2), &world, 2);

    printf("%d\n", (int)getpid());
    fflush(stdout);
    for (;;)
    {
        pause();
    }
}
