/* Stand-in for THSRegister.dll (reads the device code of this machine): a plain native stand-in
 * written for this project from its caller, ClassLib.GetSerialHardDisk. The code is made from
 * /etc/machine-id (or D-Bus's copy of it) as "dddd-dddd-dddd": each hex digit of the id gives one
 * decimal digit (its value mod 10). The string is allocated with malloc because Mono frees a
 * returned string with g_free, which is free() in Mono's eglib. No id: NULL (a null string).
 * Build: gcc -shared -fPIC -O2 -o libTHSRegister.so THSRegister.c */

#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>

static char *ThsReadMachineCode(void)
{
	static const char *szIdFiles[] = { "/etc/machine-id", "/var/lib/dbus/machine-id" };
	char szDigits[12];
	int iCount = 0, iFile, c;
	char *szCode;

	for (iFile = 0; iFile < 2 && iCount < 12; iFile++)
	{
		FILE *fp = fopen(szIdFiles[iFile], "r");
		if (fp == NULL)
			continue;
		iCount = 0;
		while (iCount < 12 && (c = fgetc(fp)) != EOF)
		{
			if (isxdigit(c))
				szDigits[iCount++] = (char)('0' + (isdigit(c) ? c - '0' : tolower(c) - 'a' + 10) % 10);
		}
		fclose(fp);
	}
	if (iCount < 12)
		return NULL;

	szCode = malloc(15);
	if (szCode == NULL)
		return NULL;
	snprintf(szCode, 15, "%.4s-%.4s-%.4s", szDigits, szDigits + 4, szDigits + 8);
	return szCode;
}

char *GetDeviceCode(void)
{
	return ThsReadMachineCode();
}

char *GetDeviceCodeExternalHardDisk_CurrentDrive(void)
{
	return ThsReadMachineCode();
}
