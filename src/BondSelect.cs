/*
 * Runs the level-select menu as a wrap-around carousel of LevelItem entries, showing one entry's
 * parent object at a time, while the child buttons cycle the choice inside the current entry.
 * Starting a game hides the menu, shows the game container and passes each entry's current
 * childrenIndex, in array order, to BondGame or BondGame2.
 */
using System.Collections.Generic;
using UnityEngine;


public class BondSelect : MonoBehaviour
{

    public static BondSelect Instance;

    public GameObject menuContainer;
    public GameObject gameContainer;
    public LevelItem[] menuItems;

    public int menuIndex;
    public int maxMenuIndex;

    public int prevMenuIndex;

    private void Awake()
    {
        Instance = this;
        // Awake indexes element 0, so menuItems must not be empty.
        maxMenuIndex = menuItems.Length - 1;

        InitLevelItems();

        menuItems[0].parent.SetActive(true);

        foreach (var item in menuItems)
        {
            item.children[0].SetActive(true);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        ShowMenuSelect();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void InitLevelItems()
    {
        foreach (var item in menuItems)
        {
            item.Init();
        }
    }

    public void SwitchLeftParent()
    {
        prevMenuIndex = menuIndex;

        // Wraps around: with three entries, moving left from 0 goes to 2.
        if (menuIndex == 0)
        {
            menuIndex = maxMenuIndex;
        }
        else
        {
            menuIndex--;
        }

        menuItems[menuIndex].parent.SetActive(true);
        menuItems[prevMenuIndex].parent.SetActive(false);
    }

    public void SwitchRightParent()
    {
        prevMenuIndex = menuIndex;
        menuItems[menuIndex].parent.SetActive(false);

        // Moving right from the last entry returns to 0.
        if (menuIndex == maxMenuIndex)
        {
            menuIndex = 0;
        }
        else
        {
            menuIndex++;
        }

        menuItems[menuIndex].parent.SetActive(true);
        menuItems[prevMenuIndex].parent.SetActive(false);
    }

    public void SwitchLeftChild()
    {
        menuItems[menuIndex].SwitchLeft();
    }

    public void SwitchRightchild()
    {
        menuItems[menuIndex].SwitchRight();
    }

    public void ShowMenuSelect()
    {
        menuContainer.SetActive(true);
        gameContainer.SetActive(false);
    }

    public void CloseMenuSelect()
    {
        menuContainer.SetActive(false);
        gameContainer.SetActive(true);
    }

    public void LoadLevel()
    {
        CloseMenuSelect();
        BondGame.Instance.LoadLevel(GatherIndexes());
    }

    public void LoadLevel2()
    {
        CloseMenuSelect();
        BondGame2.Instance.LoadLevel(GatherIndexes());
        // The driving loop starts here, and BondGame2.GameOver stops it.
        BondAudioPlayer.Instance.PlayLoopSound(BondGame2.Instance.drivingLoopSound);
    }

    private int[] GatherIndexes()
    {
        // Order follows menuItems, so BondGame reads entry 0's choice as the background and entry
        // 1's choice as the level.
        List<int> values = new List<int>();

        foreach (var item in menuItems)
        {
            values.Add(item.childrenIndex);
        }

        return values.ToArray();

    }

}
