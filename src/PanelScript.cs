/*
 * Builds the frog-and-stone puzzle row when the scene starts. It reads the current level from
 * MApplication and picks a parameter set. It spreads that many stones in a horizontal line around
 * this object's position and places green frogs on the left half and orange frogs on the right
 * half, leaving the middle stone empty. The public static arrays stonePos and stones, both indexed
 * from 1, keep each stone's position and occupant for other code to read.
 */
using UnityEngine;

public class PanelScript : MonoBehaviour {
	//создаём компоненты для спавна
	public GameObject Stone; //камень
	public GameObject FrogGreen; //зелёная лягушка
	public GameObject FrogOrange; //оранжевая лягушка

	//настройки уровня
	private int countStones;
	/// <summary>
	/// Divides the row length to give the step between stones, so a larger value packs stones
	/// closer.
	/// </summary>
	private float interval;//Расстояние между камнями

	private Vector3 offsetLeft;
	private Vector3 offsetRight;

	private float scaleFrog;
	private float scaleStone;

	public float speedFrogUp;
	public float speedFrogDown;

	public float offsetY_UP;
	public float offsetY_DOWN;


	/// <summary>
	/// Static, so every instance and any other class share one copy, and each Start overwrites it.
	/// Index 0 is never filled.
	/// </summary>
	public static Vector3[] stonePos; 
	public static int[] stones; //хранит информацию о том занят ли камень



	//настройка параметров игры в зависимости от выбранного уровня
	private void LevelParams(int _countStones, float _interval,
	                               Vector3 _offsetLeft, Vector3 _offsetRight,
	                               float _scaleFrog, float _scaleStone, 
	                               Vector2 _speedFrog, Vector2 _offsetY)
	{
		countStones = _countStones;
		interval = _interval;
		offsetLeft = _offsetLeft;
		offsetRight = _offsetRight;
		scaleFrog = _scaleFrog;
		scaleStone = _scaleStone;
		// The x component of the vector is the downward value and y the upward one, for both speed
		// and vertical offset.
		speedFrogUp = _speedFrog.y;
		speedFrogDown = _speedFrog.x;
		offsetY_UP = _offsetY.y;
		offsetY_DOWN = _offsetY.x;
	}

	void Start () {

		int level = MApplication.instance.currentLevel;
		Debug.Log("Уровень №" + (MApplication.instance.currentLevel));

		switch(level)
		{
		case 1: 
			LevelParams(7, 6, 
			            new Vector3(0, 0, 0), new Vector3(0, 0, 0), 
			            0.4f, 1.2f,  
			            new Vector2(0.5f, 1), new Vector2(1, 2.5f));
			break;
		case 2:
			LevelParams(9, 7, 
            			new Vector3(-1f, 0, 0), new Vector3(-0.5f, 0, 0), 
            			0.3f, 0.8f,
            			new Vector2(0.6f, 0.9f), new Vector2(1, 2));
            break;
		case 3:
            LevelParams(11, 7, 
           				new Vector3(-2f, 0, 0), new Vector3(-1.5f, 0, 0), 
           				0.25f, 0.75f,
            			new Vector2(0.6f, 0.9f), new Vector2(1, 2));
            break;
		
		
		case 4:
            LevelParams(13, 7, 
            			new Vector3(-2.5f, 0, 0), new Vector3(-2f, 0, 0), 
            			0.2f, 0.7f,  
           				new Vector2(0.5f, 0.9f), new Vector2(0.5f, 1.5f));
			break;
		case 5:
    		LevelParams(15, 7, 
    				  	new Vector3(-3, 0, 0), new Vector3(-2.5f, 0, 0), 
    				  	0.2f, 0.6f,   
    				  	new Vector2(0.5f, 0.9f), new Vector2(0.5f, 1.5f));
			break;
		case 6:
			LevelParams(17, 7, 
			            new Vector3(-3.5f, 0, 0), new Vector3(-3, 0, 0), 
			            0.2f, 0.6f,   
			            new Vector2(0.5f, 1), new Vector2(0.5f, 1.5f));
  			break;

		default:
			break;
		}


		// Sized countStones+1 so that indices 1 to countStones can be used directly.
		stones = new int[countStones+1];
		stonePos = new Vector3[countStones+1];

		//для расчёта позиций камней будем некоторые смещения вычислять из процентного отношения размера игрового поля на устройстве [3% ширины поля в данном случае]
		for(int i = 1; i <= countStones; i++)
		{
			stones[i] = 0;
		}

		Vector3 posCenter = gameObject.transform.position;
		// This is 3% of the field width divided by the stone count and is applied on each side of
		// the centre.
		float fieldOffset = MApplication.instance.appWidth / countStones * 3f/100f ;
		 
		//определяем координаты для первого и последнего камней
		Vector3 posLeft = new Vector3(posCenter.x - fieldOffset + offsetLeft.x, posCenter.y - offsetLeft.y, 0);
		Vector3 posRight = new Vector3(posCenter.x + fieldOffset + offsetRight.x, posCenter.y - offsetRight.y, 0);

		//длина всего ряда камней
		float l = Mathf.Sqrt(Mathf.Pow(posRight.x - posLeft.x, 2) + Mathf.Pow(posRight.y - posLeft.y, 2) );

		//длина отрезка между камнями с учетом коэффициента интервала
		float x = l / interval;
		
		//создание массива, с позициями камней
		for(int i = 1; i <= countStones; i++)
		{
			stonePos[i] = new Vector3(posLeft.x, posCenter.y, posCenter.z);
			posLeft.x += x;
		}

		//инстанционирование камней и лягушек
		for(int i = 1; i <= countStones; i++) 
		{
			GameObject go = Instantiate(Stone, stonePos[i], Quaternion.identity) as GameObject;
			go.transform.parent = GameObject.Find("Stones").transform;
			go.transform.localScale = new Vector3(scaleStone, scaleStone, go.transform.localScale.z);
			
			// With 7 stones, 7/2+1 = 4, so stones 1–3 get green frogs, 4 stays empty (0) and 5–7
			// get orange frogs.
			if(i < countStones/2+1) {
			
				GameObject go2 = Instantiate(FrogGreen, stonePos[i], Quaternion.identity) as GameObject;
				go2.transform.parent = GameObject.Find("Frogs").transform;
				go2.transform.localScale = new Vector3(scaleFrog, scaleFrog, go2.transform.localScale.z);
				go2.GetComponent<FrogScript>().stone = i;
				
				stones[i] = 1; //0 - пусто, 1 - зелёная, 2 - оранжевая
				}
			
			else if(i > countStones/2+1)
			{
				GameObject go2 = Instantiate(FrogOrange, stonePos[i], Quaternion.identity) as GameObject;
				go2.transform.parent = GameObject.Find("Frogs").transform;
				go2.transform.localScale = new Vector3(scaleFrog, scaleFrog, go2.transform.localScale.z);
				go2.GetComponent<FrogScript>().stone = i;
				// Only orange frogs set frogType, and green frogs keep the value from their
				// prefab.
				go2.GetComponent<FrogScript>().frogType = false; 

				stones[i] = 2;
			}

		}
		
	}
	

	void Update () {
	}
}
