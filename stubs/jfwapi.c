/* Stand-in for the screen reader's native speech library (jfwapi.dll), which cannot be had here:
   JFWSayString prints the text it is asked to say and reports success. */
#include <stdio.h>

int JFWSayString(const char *text, int interrupt)
{
    printf("%s%s\n", interrupt ? "(interrupting) " : "", text);
    fflush(stdout);
    return 1;
}
