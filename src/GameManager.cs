/// <summary>
/// Holds, for the whole run, the outfits 1 to 7 picked for the monkey (M), the bunny (B) and the
/// cat (C), so the later scenes can dress the pets as chosen.
/// </summary>
public class GameManager {
	public static GameManager Instance = new GameManager();
	public bool M1, M2, M3, M4, M5, M6, M7;
	public bool B1, B2, B3, B4, B5, B6, B7;
	public bool C1, C2, C3, C4, C5, C6, C7;
}
