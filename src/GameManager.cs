/// <summary>
/// State shared by s3_Fix and the tool's s3_drag: rect1 means the tool may take cement, rect2 that
/// it carries a patch.
/// </summary>
public class GameManager {
	public static GameManager Instance = new GameManager();
	public bool rect1, rect2;
}
