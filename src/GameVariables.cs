/*
 * Holds game-wide state in static fields so it survives scene loads: story-progress flags,
 * per-location HP and MP upgrade flags, maximum HP and MP, story position and display language.
 * The title screen resets or loads these values, and the level-clear screen writes most of them to
 * the save file.
 */
using UnityEngine;

public static class GameVariables  {
	public static bool LoadEnabled = false;
	
	public static bool MusytariDefeated = false;
	public static bool ResearchIslandEscaped = false;
	public static bool VulcanDefeated = false;
	public static bool IceCapCleared = false;
	public static bool AmusementParkCleared = false;	
	public static bool ForestTempleCleared = false;
	public static bool HostagesRescued = false;
	
	public static bool NeptuneDefeated = false;
	
	public static bool MountainHPUp = false;
	public static bool ResearchHPUp = false;
	public static bool VolcanoHPUp = false;
	public static bool IceHPUp = false;
	public static bool ParkHPUp = false;
	public static bool TempleHPUp = false;
	public static bool RiverHPUp = false;
	
	public static bool MountainMPUp = false;
	public static bool ResearchMPUp = false;
	public static bool VolcanoMPUp = false;
	public static bool IceMPUp = false;
	public static bool ParkMPUp = false;
	public static bool TempleMPUp = false;
	public static bool RiverMPUp = false;
	
	public static int MaxHP = 4;
	public static int MaxMP = 2;
	
	/// <summary>
	/// Compared against the range 12 to 20 when the level-clear screen picks its next scene; it is
	/// not written to the save file.
	/// </summary>
	public static float scene = 0;
	public static int line = 0;
	public static int stageNum = 0;
	
	public static int language = 0; //0 English, 1 Japanese

}
