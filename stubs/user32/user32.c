/* Stand-in for the three clipboard-chain functions of user32.dll that ClipboardChangeNotifier
   calls; Windows' clipboard viewer chain does not exist under Mono. The window joins no chain:
   there is no next viewer, leaving the chain always succeeds, and nothing is passed on. */
#include <stdint.h>

void *SetClipboardViewer(void *hWnd)
{
    return 0;
}

int ChangeClipboardChain(void *hWndRemove, void *hWndNewNext)
{
    return 1;
}

int SendMessage(void *hWnd, int wMsg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
