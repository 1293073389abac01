/*
 * Holds shared game state and assets through SingletonBase: the IsMaWo switch, one flag per
 * collected MO piece, and lazily loaded audio clips, BGMs, the game panel and the bullet prefab.
 * Cell sets the piece flags together with their PlayerPrefs keys, and the helper methods below
 * write those keys or the level progress directly.
 */
using UnityEngine;
using FENLETRA.SingletonFrameWork;

public class GameManager : SingletonBase<GameManager>
{
	/// <summary>
	/// When true, Cell.Awake picks the other player sprite; Cell sets it once all five piece keys
	/// are saved.
	/// </summary>
	public bool IsMaWo		= false;
	/// <summary>
	/// MAWO恢复过的部位.
	/// </summary>
	public bool MAWO_1_PF	= false;
	public bool MAWO_2_J	= false;
	public bool MAWO_3_S	= false;
	public bool MAWO_4_ST	= false;
	public bool MAWO_5_T	= false;
	/// <summary>
	/// Each getter loads from Resources on first access and caches the result; a failed load leaves
	/// null and is tried again on the next access.
	/// </summary>
	private AudioClip winClip;
	public AudioClip GetWinAudioClip {
		get {
			if(winClip == null) {
				winClip = Resources.Load<AudioClip>("Sounds/胜利音效");
			}
			return winClip;
		}
	}

	private AudioClip loseClip;
	public AudioClip GetLoseAudioClip {
		get {
			if(loseClip == null) {
				loseClip = Resources.Load<AudioClip>("Sounds/失败音效");
			}
			return loseClip;
		}
	}
	
	private AudioClip downClip;
	public AudioClip GetDownAudioClip {
		get {
			if(downClip == null) {
				downClip = Resources.Load<AudioClip>("Sounds/下落音效");
			}
			return downClip;
		}
	}
	
	private AudioClip mawoClip;
	public AudioClip GetMawoAudioClip {
		get {
			if(mawoClip == null) {
				mawoClip = Resources.Load<AudioClip>("Sounds/肢体收集音效");
			}
			return mawoClip;
		}
	}

	/// <summary>
	/// Three background tracks, loaded together on first access.
	/// </summary>
	private AudioClip[] bgms;
	public AudioClip[] GetBGMs {
		get {
			if(bgms == null) {
				bgms = new AudioClip[]{
					Resources.Load<AudioClip>("BGMs/1"),
					Resources.Load<AudioClip>("BGMs/2"),
					Resources.Load<AudioClip>("BGMs/3")
				};
			}
			return bgms;
		}
	}

	private GameObject gamePanel;
	public GameObject GamePanel {
		get {
			if(gamePanel == null) {
				// Found by tag on first access.
				gamePanel = GameObject.FindGameObjectWithTag("GamePanel");
			}
			return gamePanel;
		}
	}

	private GameObject bullet;
	public GameObject Bullet {
		get {
			if(bullet == null) {
				bullet = Resources.Load<GameObject>("ShootingObject/Bullet");
			}
			return bullet;
		}
	}

	/// <summary>
	/// 关闭所有关卡
	/// </summary>
	public void CloseAllLevels()
	{
		// Writes 1 to the GameLevelIndex_BRIVATIA key.
		PlayerPrefs.SetInt("GameLevelIndex_BRIVATIA", 1);
	}

	/// <summary>
	/// 打开所有关卡
	/// </summary>
	public void OpenAllLevels()
	{
		// Saves VERY_HARD with 34 through GameSave.
		GameSave.Save(LevelType.VERY_HARD, 34);	
	}

	/// <summary>
	/// 重置MAWO
	/// </summary>
	public void ResetMAWO()
	{
		// Only the stored keys are cleared; the in-memory flags and IsMaWo keep their current
		// values.
		PlayerPrefs.SetInt("MAWO_1_PF", 0);
		PlayerPrefs.SetInt("MAWO_2_J", 0);
		PlayerPrefs.SetInt("MAWO_3_S", 0);
		PlayerPrefs.SetInt("MAWO_4_ST", 0);
		PlayerPrefs.SetInt("MAWO_5_T", 0);
		PlayerPrefs.SetInt("MAWO_Resurrection", 0);
	}

	public void MAWOTest()
	{
		// Marks four pieces as collected and leaves the fifth key and the resurrection key at 0,
		// so collecting the MO_T piece completes the set in MAWOResurrection.
		PlayerPrefs.SetInt("MAWO_1_PF", 1);
		PlayerPrefs.SetInt("MAWO_2_J", 1);
		PlayerPrefs.SetInt("MAWO_3_S", 1);
		PlayerPrefs.SetInt("MAWO_4_ST", 1);
		PlayerPrefs.SetInt("MAWO_5_T", 0);
		PlayerPrefs.SetInt("MAWO_Resurrection", 0);
	}
}
