namespace ManagerNexoOnline.ClientApp
{
    /// <summary>
    /// Flags for sndPlaySound, combined by bitwise OR. SND_SYNC is zero, so it is the default when
    /// no async flag is set.
    /// </summary>
    public enum SoundFlags
    {
        SND_SYNC = 0x0000,  /* play synchronously (default) */
        SND_ASYNC = 0x0001,  /* play asynchronously */
        SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
        SND_FILENAME = 0x00020000, /* name is file name */
    }
}
