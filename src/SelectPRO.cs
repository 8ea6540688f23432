/*
 * Switches between the level-select, game and game-over containers and cycles a wrapping carousel
 * of items, keeping the selected one active. LoadLevel hands the selected index to GamePRO and
 * starts play.
 */
using UnityEngine;

public class SelectPRO : MonoBehaviour {

	public static SelectPRO Instance;

	public GameObject selectContainer;
	public GameObject gameContainer;
	public GameObject gameOverContainer;

	public GameObject[] items;
	public int itemsIndex;
	public int itemsIndexMax;
	public int itemsIndexPrev;

	void Awake()
	{
		Instance = this;
		// Awake needs at least one item, since it activates items[0] unconditionally.
		itemsIndexMax = items.Length - 1;
		items [0].SetActive (true);
	}

	void Start () {
		ShowLevelSelect ();
    }

	public void SwitchLeft()
	{
        itemsIndexPrev = itemsIndex;

        // Wraps to the last item, so with four items index 0 becomes 3.
        if (itemsIndex == 0)
        {
            itemsIndex = itemsIndexMax;
        }
        else
        {
            itemsIndex--;
        }

        // The new item is activated before the previous one is deactivated.
        items[itemsIndex].SetActive(true);
        items[itemsIndexPrev].SetActive(false);
	}

	public void SwitchRight()
	{
		itemsIndexPrev = itemsIndex;

        // Wraps to the first item, so with four items index 3 becomes 0.
        if (itemsIndex == itemsIndexMax)
        {
            itemsIndex = 0;
        }
        else
        {
            itemsIndex++;
        }
        
        items[itemsIndex].SetActive(true);
        items[itemsIndexPrev].SetActive(false);
	}
	
	public void ShowLevelSelect()
	{
		selectContainer.SetActive(true);
		gameContainer.SetActive(false);
	}

	public void CloseLevelSelect()
	{
		selectContainer.SetActive(false);
		gameContainer.SetActive(true);
	}

	public void ShowGameOver()
	{
		gameOverContainer.SetActive(true);
		gameContainer.SetActive(false);
	}
	
	public void LoadLevel()
	{
		CloseLevelSelect();
		GamePRO.Instance.LoadLevel(itemsIndex);
		// Set after GamePRO.LoadLevel so GamePRO.Update starts the countdown; LoadLevel1 to
		// LoadLevel6 load fixed indices without setting it.
		GamePRO.Instance.isPlay = true;
	}

	public void LoadLevel1()
	{
        CloseLevelSelect();
		GamePRO.Instance.LoadLevel(0);
	}

	public void LoadLevel2()
	{
        CloseLevelSelect();
		GamePRO.Instance.LoadLevel(1);
	}

	public void LoadLevel3()
	{
        CloseLevelSelect();
		GamePRO.Instance.LoadLevel(2);
	}

	public void LoadLevel4()
	{
        CloseLevelSelect();
		GamePRO.Instance.LoadLevel(3);
	}

	public void LoadLevel5()
	{
        CloseLevelSelect();
		GamePRO.Instance.LoadLevel(4);
	}

	public void LoadLevel6()
	{
        CloseLevelSelect();
		GamePRO.Instance.LoadLevel(5);
	}

}
