/*
 * Serializable record of saved top scores and the normal-mode rank.
 */
using System;


[Serializable()]
class AppData{
    public int PhysicsTopScore;
    public int TopScoreP;
    public int NormModeTopScore;
    public string NormModeRank;
}
