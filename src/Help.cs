public static class Help {
    /// <summary>
    /// Minutes, seconds and hundredths: 65.3 gives 01:05.30.
    /// </summary>
    public static string FormatSeconds(float seconds) {
        int hundredths = (int)System.Math.Round(seconds * 100);
        return string.Format("{0:00}:{1:00}.{2:00}", hundredths / 6000, hundredths / 100 % 60, hundredths % 100);
    }
}
