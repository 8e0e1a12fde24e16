/* Stand-in for the Windows library urlmon.dll, built to liburlmon.so beside the program's exe so
   that Mono finds it. The program calls only CoInternetSetFeatureEnabled, to turn off the click
   sounds of its browsers; there are no such sounds here, so it only answers S_OK. */
int CoInternetSetFeatureEnabled(int feature, unsigned int flags, int enable)
{
    (void)feature;
    (void)flags;
    (void)enable;
    return 0;
}
