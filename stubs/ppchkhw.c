/* Stand-in for the receiver maker's detection library ppchkhw.dll, used on Linux only.
 * CITHPVC(nVid, nPid) returns 1 when a USB device with that vendor and product id is plugged in,
 * read from the hex idVendor and idProduct files of each device folder under /sys/bus/usb/devices,
 * or under the folder that PPCHKHW_USB_DEVICES names; else 0. */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>

static int read_hex(const char *dir, const char *dev, const char *file)
{
    char path[4096];
    unsigned int value;
    int found;
    FILE *f;
    snprintf(path, sizeof path, "%s/%s/%s", dir, dev, file);
    f = fopen(path, "r");
    if (!f)
        return -1;
    found = fscanf(f, "%x", &value) == 1;
    fclose(f);
    return found ? (int)value : -1;
}

int CITHPVC(int nVid, int nPid)
{
    const char *dir = getenv("PPCHKHW_USB_DEVICES");
    struct dirent *entry;
    int found = 0;
    DIR *devices;
    if (!dir)
        dir = "/sys/bus/usb/devices";
    devices = opendir(dir);
    if (!devices)
        return 0;
    while (!found && (entry = readdir(devices)) != NULL)
        found = read_hex(dir, entry->d_name, "idVendor") == nVid
             && read_hex(dir, entry->d_name, "idProduct") == nPid;
    closedir(devices);
    return found;
}
