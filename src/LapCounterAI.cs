/// <summary>
/// The lap count of an AI car, kept the same way as the player's.
/// </summary>
public class LapCounterAI : LapCounter {
}
