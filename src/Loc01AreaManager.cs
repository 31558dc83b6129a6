/*
 * Singleton that holds five area panels, hides all of them at Start, and gives each panel its own
 * show/hide setter for other code to call.
 */
using UnityEngine;

public class Loc01AreaManager : Singleton<Loc01AreaManager>
{
    public GameObject AreaB_BarrelPanel;
    public GameObject AreaB_ClosetPanel;
    public GameObject AreaC_CupboardPanel;
    public GameObject AreaD_CupboardPanel;
    public GameObject AreaD_DrawerPanel;

    /// <summary>
    /// A protected constructor stops code outside the class hierarchy from using new, so callers
    /// reach this class through the Singleton base.
    /// </summary>
    protected Loc01AreaManager()
    {
    }

    void Start()
    {
        this.AreaB_BarrelPanel.SetActive(false);
        this.AreaB_ClosetPanel.SetActive(false);
        this.AreaC_CupboardPanel.SetActive(false);
        this.AreaD_CupboardPanel.SetActive(false);
        this.AreaD_DrawerPanel.SetActive(false);
    }

    /// <summary>
    /// true shows the panel and false hides it; none of the setters touch the other panels.
    /// </summary>
    public void ShowHideAreaB_BarrelPanel(bool state)
    {
        this.AreaB_BarrelPanel.SetActive(state);
    }

    public void ShowHideAreaB_ClosetPanel(bool state)
    {
        this.AreaB_ClosetPanel.SetActive(state);
    }

    public void ShowHideAreaC_CupboardPanel(bool state)
    {
        this.AreaC_CupboardPanel.SetActive(state);
    }

    public void ShowHideAreaD_CupboardPanel(bool state)
    {
        this.AreaD_CupboardPanel.SetActive(state);
    }

    public void ShowHideAreaD_DrawerPanel(bool state)
    {
        this.AreaD_DrawerPanel.SetActive(state);
    }
}
