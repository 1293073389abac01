/*
 * Runs one level of a rotating-grid puzzle. StartGame turns a level string into a square grid of
 * Cell objects, one per character, and after a short delay settles all moving pieces in the
 * current direction. The rotate buttons start a grid rotation, count a step and lock both buttons
 * for btnCD seconds. When the rotation ends, the direction value is stepped, non-shooter cells are
 * turned upright again and the pieces settle once more. GetDestIndex and its four direction scans
 * compute where each Player or H_M_OBS piece lands, using index arithmetic and shared scratch
 * fields, and OnGameOver removes bullets and cells.
 */
using System.Collections.Generic;
using UnityEngine;
using FENLETRA.SingletonFrameWork;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// Set by the first instance's Awake; later instances leave it unchanged.
	/// </summary>
	public static GameController Instance = null;
	/// <summary>
	/// Direction in which pieces slide; StartGame resets it to Down and each finished rotation
	/// steps it.
	/// </summary>
	private DirectionType currentDirection = DirectionType.Down;//默认为向下
	private UIGrid uiGrid;
	/// <summary>
	/// tempCell, rowIndex, columnIndex, the edge indexes, offsetNumber and isEmpty are scratch
	/// state shared by the direction scans; each scan overwrites them.
	/// </summary>
	private Cell tempCell;//地图上的临时格子
	/// <summary>
	/// Cells in creation order, so a cell's list position equals its CurrentIndex; lookups still
	/// search by CurrentIndex.
	/// </summary>
	private List<Cell> cellList = new List<Cell>();
	private string currentLevelData = string.Empty;
	private RotateControllerBRIVATIA rotateControllerBRIVATIA;
	private UIButton ReturnBtn;
	private bool isBtnUse = true;
	/// <summary>
	/// Counts down the remaining cooldown while isBtnUse is false.
	/// </summary>
	private float cdTimer = 0;
	private int currentStep = 0;//玩这一关使用的步数
	/// <summary>
	/// 转向的冷却时间，默认设置为1.2秒
	/// </summary>
	[Range(1.0f, 1.5f)]
	public float	btnCD		= 1.2f;
	/// <summary>
	/// Cells per row and per column, taken from the square root of the level string length.
	/// </summary>
	private int		cellRankNumber;
	private int		rowIndex = 0;
	private int		columnIndex = 0;
	private int 	leftEdgeIndex = 0;
	private int 	rightEdgeIndex = 0;
	private int 	upEdgeIndex = 0;
	private int 	downEdgeIndex = 0;
	private int		offsetNumber = 0;
	private bool	isEmpty = true;

	// 当前关卡的编号
	private int curLevelID = -1;
	public int CurrentLevelID {
		get {
			return curLevelID;
		}
	}

	private LevelType curLevelType = LevelType.None;
	public LevelType CurrentLevelType {
		get {
			return curLevelType;
		}
	}

	// 当前玩家控制的面板
	private GamePage gamePage;
	private GamePage CurrentGamePage {
		get {
			if(gamePage == null) {
				gamePage = gameObject.GetComponent<GamePage>();
			}
			return gamePage;
		}
	}

	/// <summary>
	/// Hint panel sprite and its label, filled and shown by OpenDesPanel and hidden by OnGameOver.
	/// </summary>
	private UISprite DES;
	private UILabel des;

	/// <summary>
	/// 格子预制体、格子父物体预制体
	/// </summary>
	private GameObject cellGridPrefab;
	/// <summary>
	/// Prefabs are loaded from Resources on first use and cached.
	/// </summary>
	private GameObject cellGridPF {
		get {
			if(cellGridPrefab == null) {
				cellGridPrefab = Resources.Load<GameObject>("Prefabs/CellGridPrefab");
			}
			return cellGridPrefab;
		}
	}

	private GameObject cellPrefab;
	private GameObject cellPF {
		get {
			if(cellPrefab == null) {
				cellPrefab = Resources.Load<GameObject>("Prefabs/CellPrefab");
			}

			return cellPrefab;
		}
	}

	private UIButton leftBtn;
	private UIButton LeftBtn {
		get {
			if(leftBtn == null) {
				leftBtn = transform.Find("LeftBtn").GetComponent<UIButton>();
			}
			return leftBtn;
		}
	}
	private UIButton rightBtn;
	private UIButton RightBtn {
		get {
			if(rightBtn == null) {
				rightBtn = transform.Find("RightBtn").GetComponent<UIButton>();
			}
			return rightBtn;
		}
	}

	void Awake()
	{
		if(Instance == null)
			Instance = this;
	}
		
	// Use this for initialization
	void Start ()
	{
		DES = transform.Find("DES").GetComponent<UISprite>();
		des = DES.transform.Find("des").GetComponent<UILabel>();

		ReturnBtn = transform.Find("ReturnBtn").GetComponent<UIButton>();
		ReturnBtn.onClick.Add(new EventDelegate(OnReturnBtnClick));

		RightBtn.onClick.Add(new EventDelegate(OnRightBtnClick));
		LeftBtn.onClick.Add(new EventDelegate(OnLeftBtnClick));
        // Rotation-end events are subscribed here and removed again in OnDestroy.
        ActionController.OnRightRotateEndAction += OnRightRotateEnd;
        ActionController.OnLeftRotateEndAction += OnLeftRotateEnd;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While the buttons are locked the timer runs down; at zero both buttons are enabled and
		// the timer is refilled to btnCD, so the next lock lasts a full cooldown.
		if(!isBtnUse) {
			cdTimer -= Time.deltaTime;
			if(cdTimer <= 0) {
				cdTimer = btnCD;
				isBtnUse = true;
				RightBtn.isEnabled = isBtnUse;
				LeftBtn.isEnabled = isBtnUse;
			}
		}
	}

	void OnEnable()
	{
		// 给cdTimer赋值，并开始计时，时间未到不允许之间返回对应面板
		cdTimer = btnCD;
		isBtnUse = false;
		RightBtn.isEnabled = isBtnUse;
		LeftBtn.isEnabled = isBtnUse;
	}

    private void OnDisable()
    {
        // Disabling the panel clears the level through OnGameOver.
        OnGameOver(false);
    }

    private void OnDestroy()
    {
        ActionController.OnRightRotateEndAction -= OnRightRotateEnd;
        ActionController.OnLeftRotateEndAction -= OnLeftRotateEnd;
    }
    #region 开始游戏 | 重置指针 | 浏览按键 | 设置DES
    /// <summary>
    /// 开始关卡
    /// </summary>
    public void StartGame(int levelID, LevelType levelType, string levelData)
	{
		// 重置指针方向
		if(uiGrid != null) {
			// The previous grid and its cells are removed at once, before a new grid is added
			// under the same parent.
			DestroyImmediate(uiGrid.gameObject);
		}
		currentDirection = DirectionType.Down;

		// 加载默认的父物体并生成具体的格子
		curLevelID = levelID;
		CurrentGamePage.SetUILevelID(curLevelID);

		curLevelType = levelType;
		CurrentGamePage.SetUILevelType(curLevelType);

		OpenDesPanel(curLevelType, curLevelID);
		currentStep = 0;
		CurrentGamePage.SetUIStep(currentStep);
		
		currentLevelData = levelData;
		// Surrounding whitespace is trimmed so that every remaining character becomes exactly one
		// cell.
		currentLevelData = currentLevelData.Trim();
		uiGrid = NGUITools.AddChild(gameObject, cellGridPF).GetComponent<UIGrid>();
		rotateControllerBRIVATIA	= uiGrid.gameObject.GetComponent<RotateControllerBRIVATIA>();
		cellList.Clear();
		for (int i = 0; i < currentLevelData.Length; i++)
		{
			// Each character becomes one cell whose index is its position in the string.
			Cell cell = NGUITools.AddChild(uiGrid.gameObject, cellPF).GetComponent<Cell>();
			cellList.Add(cell);
			cell.SetCurrentCellInfo(i, currentLevelData[i]);
		}

		// The grid is treated as square: 49 characters give 7 per row, and because the int cast
		// truncates, 50 characters also give 7.
		cellRankNumber = (int)Mathf.Sqrt(currentLevelData.Length);
		uiGrid.maxPerLine = cellRankNumber;
		uiGrid.repositionNow = true;
		uiGrid.Reposition();
		// The first settle, in the Down direction, runs 0.5 seconds after the grid is built.
		Invoke("ResetCellAllPosition", 0.5f);
	}

	/// <summary>
	/// 重置所有格子位置
	/// </summary>
	private void ResetCellAllPosition()
	{
		// All destinations are computed before any move starts, because ResetCurrentPosition
		// empties the moving cell and the scans read cell data; interleaving the two would let
		// later pieces see earlier ones already gone.
		for (int i = 0; i < cellList.Count; i++)
		{
			// 计算自身目标位置的索引值
			cellList[i].CalculationDestIndex();
		}

		for (int i = 0; i < cellList.Count; i++)
		{
			// 根据计算的索引值执行移动操作
			cellList[i].ResetCurrentPosition();
		}
	}

	/// <summary>
	/// 顺时针按钮点击事件
	/// </summary>
	private void OnRightBtnClick()
	{
		if(isBtnUse) {
			// The step count rises and both buttons stay locked until Update ends the cooldown.
			rotateControllerBRIVATIA.StartRotate(true);
			currentStep++;
			CurrentGamePage.SetUIStep(currentStep);
			isBtnUse = false;
			RightBtn.isEnabled = isBtnUse;
			LeftBtn.isEnabled = isBtnUse;
		}
	}

	/// <summary>
	/// 逆时针按钮点击事件
	/// </summary>
	private void OnLeftBtnClick()
	{
		if(isBtnUse) {
			rotateControllerBRIVATIA.StartRotate(false);
			currentStep++;
			CurrentGamePage.SetUIStep(currentStep);
			isBtnUse = false;
			RightBtn.isEnabled = isBtnUse;
			LeftBtn.isEnabled = isBtnUse;
		}
	}

	/// <summary>
	/// 返回按钮按下
	/// </summary>
	private void OnReturnBtnClick()
	{
		Instance.OnGameOver(false);
		UIManager.Instance.ShowOnePage("LevelPanel");
	}

	private void OnRightRotateEnd()
	{
		// 需要更新每个格子的偏移量
		for (int i = 0; i < cellList.Count; i++)
		{
			// Shooter cells keep their rotation; every other cell is turned back to zero world
			// rotation after the grid has turned.
			if(cellList[i].CurrentData == Global.OneShoot ||
				cellList[i].CurrentData == Global.FourShoot ||
				cellList[i].CurrentData == Global.EightShoot) {
				continue;
			}

			cellList[i].transform.eulerAngles = Vector3.zero;
		}

		// Moves to the next DirectionType value, wrapping from LEFT back to Down; this relies on
		// the enum values from Down to LEFT being consecutive.
		if(currentDirection == DirectionType.LEFT) {
			currentDirection = DirectionType.Down;
		} else {
			currentDirection = currentDirection + 1;
		}
		
		ResetCellAllPosition();
	}
	
	private void OnLeftRotateEnd()
	{
		// 需要更新每个格子的偏移量
		for (int i = 0; i < cellList.Count; i++)
		{
			if(cellList[i].CurrentData == Global.OneShoot ||
				cellList[i].CurrentData == Global.FourShoot ||
				cellList[i].CurrentData == Global.EightShoot) {
				continue;
			}

			cellList[i].transform.eulerAngles = Vector3.zero;
		}
		
		// Steps back one DirectionType value, wrapping from Down to LEFT, the reverse of
		// OnRightRotateEnd.
		if(currentDirection == DirectionType.Down) {
			currentDirection = DirectionType.LEFT;
		} else {
			currentDirection = currentDirection - 1;
		}
		
		ResetCellAllPosition();
	}
    #endregion

    #region 具体的寻址设计算法
    /// <summary>
    /// 计算当前cell的目标格子
    /// 1只会碰撞到设置为4的格子 自身不会动
    /// 2只会碰撞到设置为3或5的格子 碰撞到3成功过关 碰撞到5则失败
    /// </summary>
    public int GetDestIndex(int cellIndex ,char cellData)
    {
        // Any other direction value leaves the piece where it is.
        switch (currentDirection) {
			case DirectionType.Down:
            	return GetDownDest(cellIndex, cellData);
			case DirectionType.RIGHT:
				return GetRightDest(cellIndex, cellData);
			case DirectionType.UP:
				return GetUpDest(cellIndex, cellData);
			case DirectionType.LEFT:
				return GetLeftDest(cellIndex, cellData);
			default:
				return cellIndex;
		}
	}

	#region 四方向寻值算法
	/// <summary>
	/// 往左边需要填充的内容
	/// </summary>
	private int GetLeftDest(int index ,char data)
	{
		// Start of the row: with 5 per row, index 8 lies in row 1 with edge 5, and the scan visits
		// 7 and 6 but never the edge cell itself.
		rowIndex		= index / cellRankNumber;
		leftEdgeIndex	= rowIndex * cellRankNumber;
		// A Player counts empty cells until a wall or shooter stops it; other movers in its path
		// are passed without being counted, because they slide too, so the count gives the packed
		// final position.
		if(data == Global.Player) {
			isEmpty		= true;
			offsetNumber = 0;
			for (int i = index - 1 ; i > leftEdgeIndex; i--)
			{	
				tempCell = GetCellByIndex(i);
				// 遇到围栏或者射击物则停止移动
				if(RES_Wall(tempCell)) {
					isEmpty = false;
					break;
				} else {
					// 以下两种情况是当前格子继续移动，不记录空格子的数目
					if(tempCell.CurrentData == Global.H_M_OBS || tempCell.CurrentData == Global.Player) {
						// Once another mover lies in between, isEmpty is false and the player can
						// no longer enter a door, X_F_OBS or MO cell; it stops short of it.
						isEmpty = false;
						continue;
					}

					if(tempCell.CurrentData == Global.Empty) {
						offsetNumber++;
					}
				}

				// With a clear path the player lands directly on the door, X_F_OBS or MO cell: if
				// 7 is empty and 6 is a door, the result is 6 even though offsetNumber is 1.
				if(RES_Empty_Door(tempCell, isEmpty)) {
					return tempCell.CurrentIndex;
				} else if(RES_Door(tempCell))
					break;
			}

			// If 7 and 6 are both empty, offsetNumber is 2 and the result is 8 - 2 = 6.
			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index - offsetNumber);
			}
		} else if(data == Global.H_M_OBS) {
			// An H_M_OBS counts empty cells and stops at any wall, shooter, door, X_F_OBS or MO
			// cell, so it never enters one; movers in its way are skipped without being counted.
			offsetNumber = 0;
			for (int i = index - 1 ; i > leftEdgeIndex; i--)
			{
				tempCell = GetCellByIndex(i);
				if(tempCell.CurrentData == Global.Empty) {
					offsetNumber++;
					continue;
				}

				if(RES_Wall_Door(tempCell)) {
					break;
				}
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index - offsetNumber);
			}
		} else {
			return index;
		}
	}
	
	/// <summary>
	/// 往右边需要填充的内容
	/// </summary>
	private int GetRightDest(int index, char data)
	{
		rowIndex		= index / cellRankNumber;
		// Last cell of the row: with 5 per row, index 6 gives edge 9, and the scan visits 7 and 8.
		rightEdgeIndex	= (rowIndex + 1) * cellRankNumber - 1;
		if(data == Global.Player) {
			isEmpty = true;
			offsetNumber = 0;
			for (int i = index + 1; i < rightEdgeIndex; i++)
			{	
				tempCell = GetCellByIndex(i);
				// 遇到围栏则停止移动
				if(RES_Wall(tempCell)) {
					isEmpty = false;
					break;
				} else {
					// 以下两种情况是当前格子继续移动，不记录空格子的数目
					if(tempCell.CurrentData == Global.H_M_OBS || tempCell.CurrentData == Global.Player) {
						isEmpty = false;
						continue;
					}

					if(tempCell.CurrentData == Global.Empty) {
						offsetNumber++;
					}
				}

				if(RES_Empty_Door(tempCell, isEmpty)) {
					return tempCell.CurrentIndex;
				} else if(RES_Door(tempCell))
					break;
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index + offsetNumber);
			}
		} else if(data == Global.H_M_OBS) {
			offsetNumber = 0;
			for (int i = index + 1; i < rightEdgeIndex; i++)
			{
				tempCell = GetCellByIndex(i);
				if(tempCell.CurrentData == Global.Empty) {
					offsetNumber++;
					continue;
				}

				if(RES_Wall_Door(tempCell)) {
					break;
				}
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index + offsetNumber);
			}
		} else {
			return index;
		}
	}
	
	/// <summary>
	/// 往上边需要填充的内容
	/// </summary>
	private int GetUpDest(int index, char data)
	{
		// Column start is the top-row cell: with 5 per row, index 17 gives column 2, and the scan
		// visits 12 and 7 but never 2.
		columnIndex	= index % cellRankNumber;
		upEdgeIndex	= columnIndex;
		if(data == Global.Player) {
			isEmpty = true;
			offsetNumber = 0;
			for (int i = index - cellRankNumber; i > upEdgeIndex; i -= cellRankNumber)
			{
				tempCell = GetCellByIndex(i);
				// 遇到围栏则停止移动
				if(RES_Wall(tempCell)) {
					isEmpty = false;
					break;
				} else {
					// 以下两种情况是当前格子继续移动，不记录空格子的数目
					if(tempCell.CurrentData == Global.H_M_OBS || tempCell.CurrentData == Global.Player) {
						isEmpty = false;
						continue;
					}

					if(tempCell.CurrentData == Global.Empty) {
						offsetNumber++;
					}
				}

				if(RES_Empty_Door(tempCell, isEmpty)) {
					return tempCell.CurrentIndex;
				} else if(RES_Door(tempCell))
					break;
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				// Each counted cell is one row away, so the offset is multiplied by the row
				// length, e.g. 17 - 2 * 5 = 7.
				return (index - offsetNumber * cellRankNumber);
			}
		} else if(data == Global.H_M_OBS) {
			offsetNumber = 0;
			for (int i = index - cellRankNumber; i > upEdgeIndex; i -= cellRankNumber)
			{
				tempCell = GetCellByIndex(i);
				if(tempCell.CurrentData == Global.Empty) {
					offsetNumber++;
					continue;
				}

				if(RES_Wall_Door(tempCell)) {
					break;
				}
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index - offsetNumber * cellRankNumber);
			}
		} else {
			return index;
		}
	}
	
	/// <summary>
	/// 往下边需要填充的内容
	/// </summary>
	private int GetDownDest(int index, char data)
	{
		columnIndex		= index % cellRankNumber;
		// Bottom cell of the column: with 5 per row, index 7 gives edge 22, and the scan visits 12
		// and 17.
		downEdgeIndex	= columnIndex + (cellRankNumber - 1) * cellRankNumber; 
		if(data == Global.Player) {
			isEmpty		= true;
			offsetNumber = 0;
			for (int i = index + cellRankNumber; i < downEdgeIndex; i += cellRankNumber)
			{	
				tempCell = GetCellByIndex(i);
				// 遇到围栏则停止移动
				if(RES_Wall(tempCell)) {
					isEmpty = false;
					break;
				} else {
					// 以下两种情况是当前格子继续移动，不记录空格子的数目
					if(tempCell.CurrentData == Global.H_M_OBS || tempCell.CurrentData == Global.Player) {
						isEmpty = false;
						continue;
					}

					if(tempCell.CurrentData == Global.Empty) {
						offsetNumber++;
					}
				}

				if(RES_Empty_Door(tempCell, isEmpty)) {
					return tempCell.CurrentIndex;
				} else if(RES_Door(tempCell))
					break;
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index + offsetNumber * cellRankNumber);
			}
		} else if(data == Global.H_M_OBS) {
			offsetNumber = 0;
			for (int i = index + cellRankNumber; i < downEdgeIndex; i += cellRankNumber)
			{	
				tempCell = GetCellByIndex(i);
				if(tempCell.CurrentData == Global.Empty) {
					offsetNumber++;
					continue;
				}

				if(RES_Wall_Door(tempCell)) {
					break;
				}
			}

			if(offsetNumber <= 0) {
				// 新位置也是本身的话，返回自身索引
				return index;
			} else {
				return (index + offsetNumber * cellRankNumber);
			}
		} else {
			return index;
		}
	}
	#endregion

	#region 具体格子的类型判断
	/// <summary>
	/// Walls and all three shooter kinds block a mover.
	/// </summary>
	private bool RES_Wall(Cell tempCell)
	{
		return tempCell.CurrentData == Global.Wall || tempCell.CurrentData == Global.OneShoot || tempCell.CurrentData == Global.FourShoot || tempCell.CurrentData == Global.EightShoot;
	}
	
	/// <summary>
	/// True for a door, X_F_OBS or MO cell, but only while no other mover lay in between; the
	/// player then lands on that cell.
	/// </summary>
	private bool RES_Empty_Door(Cell tempCell, bool isEmpty)
	{
		return (isEmpty && 
			(tempCell.CurrentData == Global.Door || tempCell.CurrentData == Global.X_F_OBS || // 目标格子 || 不安全格子
				tempCell.CurrentData == Global.MO_PF || tempCell.CurrentData == Global.MO_S || tempCell.CurrentData == Global.MO_J || tempCell.CurrentData == Global.MO_ST || tempCell.CurrentData == Global.MO_T));// 资源类
	}

	/// <summary>
	/// Same cell kinds without the clear-path condition; the player then stops before them.
	/// </summary>
	private bool RES_Door(Cell tempCell)
	{
		return (tempCell.CurrentData == Global.Door || tempCell.CurrentData == Global.X_F_OBS || // 目标格子 || 不安全格子
				tempCell.CurrentData == Global.MO_PF || tempCell.CurrentData == Global.MO_S || tempCell.CurrentData == Global.MO_J || tempCell.CurrentData == Global.MO_ST || tempCell.CurrentData == Global.MO_T);// 资源类
	}

	/// <summary>
	/// Every cell an H_M_OBS stops at: the blockers plus doors, X_F_OBS and MO cells.
	/// </summary>
	private bool RES_Wall_Door(Cell tempCell)
	{
		return tempCell.CurrentData == Global.Wall || tempCell.CurrentData == Global.OneShoot || tempCell.CurrentData == Global.FourShoot || tempCell.CurrentData == Global.EightShoot ||
			(tempCell.CurrentData == Global.Door || tempCell.CurrentData == Global.X_F_OBS || // 目标格子 || 不安全格子
				tempCell.CurrentData == Global.MO_PF || tempCell.CurrentData == Global.MO_S || tempCell.CurrentData == Global.MO_J || tempCell.CurrentData == Global.MO_ST || tempCell.CurrentData == Global.MO_T);// 资源类
	}
	#endregion

	#region 游戏结束
	/// <summary>
	/// 根据索引查找具体格子
	/// </summary>
	public Cell GetCellByIndex(int cellIndex)
	{
		// Linear search by CurrentIndex; returns null when no cell has that index, for example
		// after OnGameOver emptied the list.
		for (int i = 0; i < cellList.Count; i++)
		{
            if (cellList[i].CurrentIndex == cellIndex)
            {
                return cellList[i];
            }
		}

		return null;
	}

	/// <summary>
	/// 游戏结束，清理资源 
	/// </summary>
	public void OnGameOver(bool isWin = true)
	{
		// 清理掉场景中存在的所有子弹
		GameObject[] bullet = GameObject.FindGameObjectsWithTag("Bullet");
		foreach(GameObject b in bullet) {
			Destroy(b);
		}
		
		currentLevelData = string.Empty;
		// Cells are destroyed and the list is emptied, but the grid object stays until the next
		// StartGame removes it.
		for (int i = cellList.Count - 1; i >= 0; i--)
		{
			Destroy(cellList[i].gameObject);
		}
		cellList.Clear();
		DES.gameObject.SetActive(false);
	}

	private void OpenDesPanel(LevelType levelType, int levelID)
	{
		// Only the listed first levels of each type show a hint; for any other level DES is left
		// as it was.
		switch (levelType) {
			case LevelType.VERY_EASY:
				if(levelID == 0) {
					DES.spriteName = "门";
					des.text = "逃生出口门";
					DES.gameObject.SetActive(true);
				} else if(levelID == 1) {
					DES.spriteName = "H_M_OBS";
					des.text = "安全可移动障碍物";
					DES.gameObject.SetActive(true);
				}
				break;
			case LevelType.EASY:
				if(levelID == 0) {
					DES.spriteName = "不安全固定格子";
					des.text = "小心，不要碰到我哦！";
					DES.gameObject.SetActive(true);
				}
				break;
			case LevelType.MEDIUM:
				if(levelID == 0) {
					DES.spriteName = "单向射击物";
					des.text = "朝固定一个方向射击致命物，请小心！";
					DES.gameObject.SetActive(true);
				} else if(levelID == 1) {
					DES.spriteName = "子弹";
					des.text = "致命物，移动时可躲避！";
					DES.gameObject.SetActive(true);
				}
				break;
			case LevelType.HARD:
				if(levelID == 0) {
					DES.spriteName = "四方向射击物";
					des.text = "难度升级！朝上下左右发射致命物。";
					DES.gameObject.SetActive(true);
				}
				break;
			case LevelType.VERY_HARD:
				if(levelID == 0) {
					DES.spriteName = "八方向射击物";
					des.text = "终极难度！朝八方向射击致命物。";
					DES.gameObject.SetActive(true);
				}
				break;
		}
	}
	#endregion
	#endregion
}
