/* Stand-in for the Logitech LCD manager library (LgLcd.dll) and its G15 keyboard LCD (a device).
   Only the functions ServerChecker calls, laid out as Mono marshals src/LgLcd.cs on 64-bit.
   lgLcdUpdateBitmap writes the 160x43 picture to LgLcd.pgm (binary PGM) in the working folder;
   lgLcdOpen keeps the soft-button callback and watches for a file LgLcd.buttons holding a mask
   (1, 2, 4 or 8): it deletes the file and calls the callback with the mask, then with 0, on a thread
   started for that press and joined, so no thread that ran the program's code outlives the press. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

typedef int (*softbuttons_cb)(int device, int buttons, void *context);

struct connect_context {
    const char *appFriendlyName;
    int isPersistent;
    int isAutostartable;
    void *configCallback;
    void *configContext;
    int connection;
};

struct device_desc { int Width, Height, Bpp, NumSoftButtons; };

struct open_context {
    int connection;
    int index;
    softbuttons_cb callback;
    void *context;
    int device;
};

struct bitmap { unsigned int format; unsigned char pixels[160 * 43]; };

static softbuttons_cb callback;
static void *callback_context;

int lgLcdInit(void) { return 0; }

int lgLcdConnect(struct connect_context *ctx) { ctx->connection = 1; return 0; }

int lgLcdEnumerate(int connection, int index, struct device_desc *desc)
{
    if (index != 0) return 259; /* ERROR_NO_MORE_ITEMS */
    desc->Width = 160; desc->Height = 43; desc->Bpp = 1; desc->NumSoftButtons = 4;
    return 0;
}

static void *press(void *mask)
{
    callback(1, (int)(long)mask, callback_context);
    callback(1, 0, callback_context);
    return NULL;
}

static void *watch_buttons(void *unused)
{
    pthread_t presser;
    for (;;) {
        FILE *f = fopen("LgLcd.buttons", "r");
        int mask = 0;
        if (f) {
            if (fscanf(f, "%d", &mask) != 1) mask = 0;
            fclose(f);
            unlink("LgLcd.buttons");
            if (mask && callback && pthread_create(&presser, NULL, press, (void *)(long)mask) == 0)
                pthread_join(presser, NULL);
        }
        usleep(200000);
    }
    return NULL;
}

int lgLcdOpen(struct open_context *ctx)
{
    static pthread_t watcher;
    callback = ctx->callback;
    callback_context = ctx->context;
    if (!watcher) pthread_create(&watcher, NULL, watch_buttons, NULL);
    ctx->device = 1;
    return 0;
}

int lgLcdUpdateBitmap(int device, const struct bitmap *bmp, unsigned int priority)
{
    FILE *f = fopen("LgLcd.pgm.tmp", "wb");
    int i;
    if (!f) return 5; /* ERROR_ACCESS_DENIED */
    fprintf(f, "P5\n160 43\n255\n");
    for (i = 0; i < 160 * 43; i++) fputc(255 - bmp->pixels[i], f);
    fclose(f);
    return rename("LgLcd.pgm.tmp", "LgLcd.pgm");
}
