/*
 * Runs a chosen level. LoadLevel reads a background index and a level index, activates that level
 * object, keeps its Item component and gives that Item the background texture. The action and
 * speed buttons (speeds 1 to 3) forward to that Item, so LoadLevel must run before them.
 * CloseLevel hides the level, returns to the menu and resets the Item.
 */
using UnityEngine;

public class BondGame : MonoBehaviour
{

    public static BondGame Instance;

    public GameObject[] levels;
    public Texture2D[] bgTextures;

    public int levelIndex;
    public int bgIndex;

    public Item currentItemScript;

    public GameObject activeLevel;

    private void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Action1()
    {
        currentItemScript.PlayAction1();
    }

    public void Action2()
    {
        currentItemScript.PlayAction2();
    }

    public void SetSpeed1()
    {
        currentItemScript.SetGroundSpeed(1);
    }

    public void SetSpeed2()
    {
        currentItemScript.SetGroundSpeed(2);
    }

    public void SetSpeed3()
    {
        currentItemScript.SetGroundSpeed(3);
    }

    public void LoadLevel(int[] menuArgs)
    {
        // Element 0 picks the texture and element 1 picks the level; any further elements are
        // ignored.
        bgIndex = menuArgs[0];
        levelIndex = menuArgs[1];

        Time.timeScale = 1;

        activeLevel = levels[levelIndex];
        activeLevel.SetActive(true);

        currentItemScript = activeLevel.GetComponent<Item>();
        currentItemScript.SetGroundTexture(bgTextures[bgIndex]);
    }

    public void CloseLevel()
    {
        if (AdMob.Instance)
        {
            AdMob.Instance.ShowInterstitialBanner();
        }

        activeLevel.SetActive(false);
        BondSelect.Instance.ShowMenuSelect();
        currentItemScript.ResetLevel();
    }

}
