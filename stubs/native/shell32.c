/* Build: gcc -shared -fPIC -O2 -o libshell32.so shell32.c
 *
 * Stand-in for the one Windows shell32.dll function the client calls at start
 * (Program.Main: SetCurrentProcessExplicitAppUserModelID, which names the process for the
 * Windows taskbar). There is no taskbar id to set under Mono on Linux, so it does nothing and
 * reports success (S_OK = 0). Mono finds it through a dllmap in the client's exe config:
 *   <dllmap dll="shell32.dll" target="libshell32.so" os="!windows" />
 * with libshell32.so beside the exe (or on LD_LIBRARY_PATH).
 */
#include <stdint.h>

/* HRESULT SetCurrentProcessExplicitAppUserModelID(PCWSTR AppID); PCWSTR is UTF-16 here. */
int SetCurrentProcessExplicitAppUserModelID(const uint16_t *app_id)
{
    (void)app_id;
    return 0;
}
