using UnityEngine;

/// <summary>
/// One row of the level-select menu: a parent with its children, of which the one at
/// childrenIndex is shown.
/// </summary>
[System.Serializable]
public class LevelItem
{
    public GameObject parent;
    public GameObject[] children;
    public int childrenIndex;

    public void Init()
    {
        parent.SetActive(false);

        foreach (var child in children)
        {
            child.SetActive(false);
        }

        childrenIndex = 0;
    }

    public void SwitchLeft()
    {
        children[childrenIndex].SetActive(false);
        childrenIndex = (childrenIndex + children.Length - 1) % children.Length;
        children[childrenIndex].SetActive(true);
    }

    public void SwitchRight()
    {
        children[childrenIndex].SetActive(false);
        childrenIndex = (childrenIndex + 1) % children.Length;
        children[childrenIndex].SetActive(true);
    }
}
