/*
 * Stand-in for the FeliCa card reader library felicaPasori.dll (no reader on this machine).
 * Built with gcc into a shared library named felicaPasori.dll next to the exe.
 * The "card" on the reader is the file named by FELICA_CARD_FILE (default /tmp/felica_card):
 * 16 hex digits give a card with those 8 IDm bytes; an empty or missing file means no card.
 * FELICA_UNPLUGGED=1 makes pasori_init fail, as with no reader plugged in.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int open; } pasori;
typedef struct { unsigned char idm[8]; } felica;

static pasori reader;

pasori *pasori_open(char *dummy) { reader.open = 1; return &reader; }
void pasori_close(pasori *p) { if (p) p->open = 0; }
int pasori_init(pasori *p)
{
    const char *u = getenv("FELICA_UNPLUGGED");
    return (u && *u && strcmp(u, "0") != 0) ? 1 : 0;
}

felica *felica_polling(pasori *p, unsigned short systemcode, unsigned char rfu, unsigned char time_slot)
{
    const char *path = getenv("FELICA_CARD_FILE");
    char hex[17] = "";
    unsigned int b;
    felica *f;
    FILE *fp = fopen(path ? path : "/tmp/felica_card", "r");
    if (!fp) return NULL;
    if (fscanf(fp, "%16s", hex) != 1 || strlen(hex) != 16) { fclose(fp); return NULL; }
    fclose(fp);
    f = malloc(sizeof(felica));
    for (int i = 0; i < 8; i++) {
        if (sscanf(hex + i * 2, "%2x", &b) != 1) { free(f); return NULL; }
        f->idm[i] = (unsigned char)b;
    }
    return f;
}

void felica_free(felica *f) { free(f); }
void felica_getidm(felica *f, unsigned char *idm) { memcpy(idm, f->idm, 8); }
