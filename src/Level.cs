using UnityEngine;

public class Level : MonoBehaviour 
{
	/// <summary>
	/// One row per level. Column 4 is overwritten by the saved record when Start runs, so its
	/// literal values here never survive Start.
	/// </summary>
	public int[][] levelTask = new int[][]{
		new int[]{25,1,5,80,0,5,-5,9,3/*Ievarimu skaits*/},
		new int[]{900,1,5,1100,4,4,-5,1,3},
		new int[]{25,1,5,80,0,5,-5,9,3/*Ievarimu skaits*/},
		new int[]{1000,1,5,1100,40,4,-5,1,3},
		new int[]{30,1,4,80,0,5,-5,10,3/*Ievarimu skaits*/},
		new int[]{1300,1,4,1500,4,5,-6,1,3},
		new int[]{30,2,4,90,40,5,-6,9,2/*Ievarimu skaits*/},
		new int[]{1400,2,4,1600,40,6,-6,2,2},
		new int[]{30,1,4,90,40,5,-6,10,2/*Ievarimu skaits*/},
		new int[]{1500,2,3,2000,40,5,-7,2,2},
		new int[]{33,2,4,90,40,4,-6,10,1/*Ievarimu skaits*/},
		new int[]{1000,1,4,2000,40,4,-6,2,1},
		new int[]{35,1,3,90,40,4,-6,10,1/*Ievarimu skaits*/},
		new int[]{1500,2,4,2200,40,3,-6,2,1},
		new int[]{35,2,2,100,40,4,-7,10,1/*Ievarimu skaits*/},
		new int[]{2000,2,3,2500,40,7,-7,2,1},
		new int[]{2000,2,4,2500,40,7,-7,2,1},
		new int[]{2200,2,4,2500,40,7,-8,2,1},
		new int[]{2400,2,5,2500,40,7,-8,2,1},
		new int[]{2200,2,3,2200,40,6,-8,10,1/*Ievarimu skaits*/}
	};

    //String Lenght 10 Symbols
    public string[][] levelTaskText = new string[][]{
        new string[]{"MORE \t THAN \t\t "," \t\t RINGS"},
        new string[]{"MORE \t THAN \t\t "," \t RED \t TARGET"}
    };
	//											   Targets / Ringiem
	//Score Type
	// 0 = Score51,Score52,Score53
	// 1 = Score Rings/Targets
	[HideInInspector]
	public int[] scoreType = new int[]{0,1,
									   0,1,
									   0,1,
									   0,1,
									   0,1,
									   0,1,
									   0,1,
									   0,1,
									   1,1,
									   1,1};

	public int[] levelStar;
	// 1 = Player
	// 2 = AI
	public int[] bullEyeType;

	// Type X/Y
	// +0 = X
	// -0 = -X
	// 1 = Y
	// -1 = -Y
	public int[] bullEyePostion;
	/// <summary>
	/// Empty by default. Reading an index before the Inspector fills these throws.
	/// </summary>
	public int[] bg_ = new int[0];
	public int[] timer = new int[0];


	// Use this for initialization
	void Start () 
	{ 
		loadGameAssets();
	}

    public void loadGameAssets()
    {
        // Every row needs at least five entries, or the write to index 4 throws.
        for (int i = 0; i < levelTask.Length; i++ )
        {
            // GetInt returns 0 when no record_<i> key has been saved, so unplayed levels get 0.
            levelTask[i][4] = PlayerPrefs.GetInt("record_"+ i);
        }
    }
}
