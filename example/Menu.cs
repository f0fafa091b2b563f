using UnityEngine;

/// <summary>
/// The menu scene: the GDPR popup, inactive until shown, and MainGameScript pointing at it, started.
/// </summary>
public class Menu
{
    public readonly GameObject popup = Scene.Make("GDPR popup");
    public readonly GDPRPopup gdpr;

    public Menu()
    {
        gdpr = popup.AddComponent<GDPRPopup>();
        GameObject main = Scene.Make("main");
        Scene.Set(main.AddComponent<MainGameScript>(), "GDPRPopup", popup);
        popup.SetActive(false);
        main.SendMessage("Start");
    }
}
