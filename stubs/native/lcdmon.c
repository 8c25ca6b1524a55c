/* Stand-in for Logitech's LCD manager process (LCDMon.exe): it only stays running,
   so that ServerChecker's Buttons finds a process named LCDMon. */
#include <unistd.h>

int main(void)
{
    for (;;) pause();
}
