/*
 * Represents one square of the level grid. Each cell stores its fixed index and a data character,
 * maps that character to a sprite, and animates pieces that move. GameController creates the cells
 * and calls SetCurrentCellInfo with the level data. On each settle pass it calls
 * CalculationDestIndex on every cell before calling ResetCurrentPosition on every cell. A moving
 * piece empties its own cell and tweens a clone to the destination; on arrival it writes its data
 * there, or it resolves a win, a loss or a collected MO piece, whose flag is saved in PlayerPrefs
 * and in GameManager.
 */
using UnityEngine;

public class Cell : MonoBehaviour
{
	/// <summary>
	/// Temporary copy of this cell that is tweened to the destination; the cell object itself never
	/// moves, only data passes between cells.
	/// </summary>
	private GameObject cloneSelfCell;
	private UISprite uiSprite;
	private Vector3 curPosition = Vector3.zero;
	/// <summary>
	/// Index of the cell this piece will land on, filled by CalculationDestIndex; it stays -1 until
	/// that runs for a Player or H_M_OBS cell.
	/// </summary>
	private int destIndex = -1;
	/// <summary>
	/// Data carried by the moving clone, saved before this cell is reset to Empty so OnMoveFinished
	/// can write it into the destination.
	/// </summary>
	private char destData = '@';
	/// <summary>
	/// Sprite name for Player cells, chosen once in Awake, so a later change of IsMaWo only affects
	/// cells created afterwards.
	/// </summary>
	private string playName = string.Empty;

	private int curIndex = -1;
	public int CurrentIndex {
		get {
			return curIndex;
		}
	}

	private char curData = Global.Empty;
	public char CurrentData {
		get {
			return curData;
		}
	}

	/// <summary>
	/// Looks up the UISprite on first use and caches it.
	/// </summary>
	private UISprite CurrentUISprite {
		get {
			if(uiSprite == null) {
				uiSprite = GetComponent<UISprite>();
			}
			return uiSprite;
		}
	}

	void Awake()
	{
		if(GameManager.Instance.IsMaWo)
			playName = "地牢逃生魔王主角无动画";
		else
			playName = "地牢逃生魔王主角原核无动画";
	}

	/// <summary>
	/// 设置格子本身的数据和UI表现
	/// </summary>
	public void SetCurrentCellInfo(int curIndex ,char curData)
	{
		this.curIndex = curIndex;
		this.curData = curData;

		// A data character with no case below is still stored, but the sprite is left unchanged.
		switch (curData) {
			case Global.Empty:
				CurrentUISprite.spriteName = "null";
				break;
			case Global.Wall:
				// Wall look depends on the level type; for a type not listed the previous sprite
				// name stays.
				switch (GameController.Instance.CurrentLevelType) {
					case LevelType.VERY_EASY:
						CurrentUISprite.spriteName = "围栏_铁";
						break;
					case LevelType.EASY:
						CurrentUISprite.spriteName = "围栏_镍";
						break;
					case LevelType.MEDIUM:
						CurrentUISprite.spriteName = "围栏_岩";
						break;
					case LevelType.HARD:
						CurrentUISprite.spriteName = "围栏_土";
						break;
					case LevelType.VERY_HARD:
						CurrentUISprite.spriteName = "围栏_木";
						break;
				}
				break;
			case Global.Player:
				CurrentUISprite.spriteName = playName;
				break;
			case Global.Door:
				CurrentUISprite.spriteName = "门";
				break;
			case Global.H_M_OBS:
				CurrentUISprite.spriteName = "H_M_OBS";
				break;
			case Global.X_F_OBS:
				CurrentUISprite.spriteName = "不安全固定格子";
				break;
			// Shooter cells also get their firing component added here, once for each call made
			// with that data.
			case Global.OneShoot:
				CurrentUISprite.spriteName = "单向射击物";
				gameObject.AddComponent<OneWayShooting>();
				break;
			case Global.FourShoot:
				CurrentUISprite.spriteName = "四方向射击物";
				gameObject.AddComponent<FourShooting>();
				break;
			case Global.EightShoot:
				CurrentUISprite.spriteName = "八方向射击物";	
				gameObject.AddComponent<EightShooting>();
				break;
			// An MO piece whose flag is already set becomes an Empty cell, so a collected piece
			// does not appear again in later levels.
			case Global.MO_PF:
				if(GameManager.Instance.MAWO_1_PF) {
					CurrentUISprite.spriteName = "null";
					curData = Global.Empty;
				} else
					CurrentUISprite.spriteName = "地牢逃生魔王_披风";
				break;
			case Global.MO_J:
				if(GameManager.Instance.MAWO_2_J) {
					CurrentUISprite.spriteName = "null";
					curData = Global.Empty;
				} else
					CurrentUISprite.spriteName = "地牢逃生魔王_脚";
				break;
			case Global.MO_S:
				if(GameManager.Instance.MAWO_3_S) {
					CurrentUISprite.spriteName = "null";
					curData = Global.Empty;
				} else
					CurrentUISprite.spriteName = "地牢逃生魔王_手";
				break;
			case Global.MO_ST:
				if(GameManager.Instance.MAWO_4_ST) {
					CurrentUISprite.spriteName = "null";
					curData = Global.Empty;
				} else
					CurrentUISprite.spriteName = "地牢逃生魔王_身体";
				break;
			case Global.MO_T:
				if(GameManager.Instance.MAWO_5_T) {
					CurrentUISprite.spriteName = "null";
					curData = Global.Empty;
				} else
					CurrentUISprite.spriteName = "地牢逃生魔王_头";
				break;
		}
	}

	/// <summary>
	/// 计算自身目标的索引
	/// </summary>
	public void CalculationDestIndex()
	{
		// Only Player and H_M_OBS pieces move; all other cells leave destIndex untouched.
		if(curData == Global.Player || curData == Global.H_M_OBS) {
			destIndex = GameController.Instance.GetDestIndex(curIndex, curData);
		}
	}

	/// <summary>
	/// 根据目标位置执行移动
	/// </summary>
	public void ResetCurrentPosition()
	{
		curPosition = transform.localPosition;
		if(curData == Global.Player || curData == Global.H_M_OBS) {
			// Nothing moves when the scan found no free cell in the current direction.
			if(curIndex == destIndex) {
				return;
			}

			if(curData == Global.Player) {
				AudioSource.PlayClipAtPoint(GameManager.Instance.GetDownAudioClip, Vector3.zero);
			}

			// The data must be saved before SetCurrentCellInfo below overwrites curData with
			// Empty.
			destData = curData;
			// 生成一个自克隆对象
			cloneSelfCell = NGUITools.AddChild(transform.parent.gameObject, gameObject);
			cloneSelfCell.transform.localPosition = transform.localPosition;
			cloneSelfCell.transform.localEulerAngles = transform.localEulerAngles;
			// 重置自身
			SetCurrentCellInfo(curIndex, Global.Empty);
			Vector3 destPosition = GameController.Instance.GetCellByIndex(destIndex).transform.localPosition;
			// The clone reaches the destination cell's local position in 0.3 seconds, then
			// OnMoveFinished runs.
			TweenPosition tweenPosition = TweenPosition.Begin(cloneSelfCell, 0.3f, destPosition);
			tweenPosition.AddOnFinished(OnMoveFinished);
		}
	}

	/// <summary>
	/// 移动结束执行的内容
	/// </summary>
	private void OnMoveFinished()
	{
		Destroy(cloneSelfCell);
		// The lookup returns null when the cell list no longer holds that index, for example after
		// OnGameOver cleared it; nothing is applied then.
		Cell destCell = GameController.Instance.GetCellByIndex(destIndex);
		if(destCell == null)
			return;
		
		// Reaching a door or an X_F_OBS cell ends the level without writing the piece into that
		// cell.
		if(destCell.CurrentData == Global.Door) {
			UIManager.Instance.ShowPage("WinPanel", false);
			GameController.Instance.OnGameOver();
			return;
		} else if(destCell.CurrentData == Global.X_F_OBS) {
			UIManager.Instance.ShowPage("LosePanel", false);
			GameController.Instance.OnGameOver();
			return;
		} else if(destCell.CurrentData == Global.MO_PF) {
			PlayerPrefs.SetInt("MAWO_1_PF", 1);
			GameManager.Instance.MAWO_1_PF = true;
			destCell.SetCurrentCellInfo(destCell.CurrentIndex, Global.Player);
			MAWOResurrection();
		} else if(destCell.CurrentData == Global.MO_J) {
			PlayerPrefs.SetInt("MAWO_2_J", 1);
			GameManager.Instance.MAWO_2_J = true;
			destCell.SetCurrentCellInfo(destCell.CurrentIndex, Global.Player);
			MAWOResurrection();
		} else if(destCell.CurrentData == Global.MO_S) {
			PlayerPrefs.SetInt("MAWO_3_S", 1);
			GameManager.Instance.MAWO_3_S = true;
			destCell.SetCurrentCellInfo(destCell.CurrentIndex, Global.Player);
			MAWOResurrection();
		} else if(destCell.CurrentData == Global.MO_ST) {
			PlayerPrefs.SetInt("MAWO_4_ST", 1);
			GameManager.Instance.MAWO_4_ST = true;
			destCell.SetCurrentCellInfo(destCell.CurrentIndex, Global.Player);
			MAWOResurrection();
		} else if(destCell.CurrentData == Global.MO_T) {
			PlayerPrefs.SetInt("MAWO_5_T", 1);
			GameManager.Instance.MAWO_5_T = true;
			destCell.SetCurrentCellInfo(destCell.CurrentIndex, Global.Player);
			MAWOResurrection();
		} else {
			// Ordinary landing: the destination cell takes the carried data.
			destCell.SetCurrentCellInfo(destCell.CurrentIndex, destData);
		}
	}

	/// <summary>
	/// MAWO复活
	/// </summary>
	private void MAWOResurrection()
	{
		// The check reads the saved keys, so pieces stored in earlier sessions count as well.
		int result1 = PlayerPrefs.GetInt("MAWO_1_PF", 0);
		int result2 = PlayerPrefs.GetInt("MAWO_2_J", 0);
		int result3 = PlayerPrefs.GetInt("MAWO_3_S", 0);
		int result4 = PlayerPrefs.GetInt("MAWO_4_ST", 0);
		int result5 = PlayerPrefs.GetInt("MAWO_5_T", 0);
		if(result1 != 0 && result2 != 0 && result3 != 0 && result4 != 0 && result5 != 0) {
			PlayerPrefs.SetInt("MAWO_Resurrection", 1);
			GameManager.Instance.IsMaWo = true;
		}

		// The collect sound plays on every pickup, whether or not resurrection was reached.
		AudioSource.PlayClipAtPoint(GameManager.Instance.GetMawoAudioClip, Vector3.zero);
	}
}
