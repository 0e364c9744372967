/*
 * Minimum time scale: 0.05 when a native check and the recording fix hold, else the profile's or
 * 0.2.
 */
using GTA.Native;
using QuickSilver.Galsadex;

namespace QuickSilver
{
	public static class SettingsManager
	{
		public static float MinTimeScale => Function.Call<bool>((Hash) 0x1897CA71995A90B4) &&
		                                    (CoreScript.Profile?.FixTimeForRecording ?? true)
			? 0.05f
			: CoreScript.Profile?.MinimumTimescale ?? 0.2f;
	}
}
