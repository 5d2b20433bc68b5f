// The lunch-box screens, built as a scene builds them: objects named as the scripts expect, each
// script's fields set before its object is activated. The example plays a round on them; the
// tests drive them too.
using System;
using UnityEngine;

public class LunchBoxScreens
{
    public readonly GameObject shapes = Panel("ShapesPanel", true), menu = Panel("MenuPanel"), milks = Panel("MilkPanel");
    public readonly GameObject kitchen = Panel("KitchenPanel"), final = Panel("SemiFinalPanel");
    // Box shapes 1 to 4 (3 and up need the LunchBox unlock) and milk packs 1 to 5 (4 and up, Drink).
    public readonly GameObject[] shapeButtons = new GameObject[5], milkButtons = new GameObject[6];
    public readonly GameObject milkButton, doneButton, chips, burger, sandwich;
    public readonly SelectionMenuHandler itemMenu;
    public readonly UITexture box = Make<UITexture>("Tiffin"), topBar = Make<UITexture>("TiffinTopBar");
    public readonly UITexture milk = Make<UITexture>("MilkPack"), spoons = Make<UITexture>("Spoons");
    public readonly GameObject lunchPanel = Panel("LunchPanel", true), scrollBar = Panel("ScrollBar", true);
    public readonly GameObject topNav = Panel("TopNav", true), sideNav = Panel("SideNav", true);
    public readonly GameObject finalNav = Panel("FinalNav"), nextButton = Panel("NextButton", true);
    // The final screen's grids, and the buttons that switch them (last, the next button), by tag.
    public static readonly string[] tags = { "adon", "donut", "spoon", "cookie", "cupCake", "candieCh", "NextButton" };
    public readonly GameObject[] grids = new GameObject[6], tagButtons = new GameObject[tags.Length];
    public readonly SemiFinalScreen semiFinal;

    public LunchBoxScreens()
    {
        for (int i = 1; i < shapeButtons.Length; i++) shapeButtons[i] = Make<SelectTiffin>(i.ToString(), s => { s.currentPanel = shapes; s.newPanel = menu; }).gameObject;
        for (int i = 1; i < milkButtons.Length; i++) milkButtons[i] = Make<MilkSelector>(i.ToString(), s => { s.currentPanel = milks; s.nextPanel = menu; }).gameObject;

        // The item menu: milk opens the milk packs; chips and the main items go to the kitchen,
        // whose done button comes back to the menu.
        milkButton = Make<MenuController>("MilkButton", m => { m.objectsToActivate = new[] { milks }; m.objectsToDeactivate = new[] { menu }; }).gameObject;
        doneButton = Make<MenuController>("DoneButton", m => { m.objectsToActivate = new[] { menu }; m.objectsToDeactivate = new[] { kitchen }; }).gameObject;
        chips = Make<UIButton>("ChipsButton").gameObject;
        burger = Make<UIButton>("BurgerButton").gameObject;
        sandwich = Make<UIButton>("SandwitchButton").gameObject;
        burger.tag = "Burger";
        sandwich.tag = "Sandwitch";
        itemMenu = Add<SelectionMenuHandler>(menu, h =>
        {
            h.milkButton = milkButton;
            h.chipsButton = chips;
            h.burgerButton = burger;
            h.sandwitchButton = sandwich;
            h.currentPanel = menu;
            h.nextPanel = kitchen;
            h.finalPanel = final;
        }, false);

        for (int i = 0; i < grids.Length; i++) grids[i] = Panel(tags[i] + "Grid", i == 0);
        semiFinal = Add<SemiFinalScreen>(final, s =>
        {
            s.panel = lunchPanel;
            s.chipsItem = Panel("ChipsItem", true);
            s.originalMainItem = Panel("BurgerItem", true);
            s.tiffinObject = box.gameObject;
            s.tiffinTopBar = topBar.gameObject;
            s.milkPackTexture = milk.gameObject;
            s.spoonsTexture = spoons.gameObject;
            s.topNavTexture = topNav;
            s.sideNavTexture = sideNav;
            s.finalNavTexture = finalNav;
            s.nextButton = nextButton;
            s.adonsGrid = grids[0];
            s.donutGrid = grids[1];
            s.spoonsGrid = grids[2];
            s.cookiesGrid = grids[3];
            s.cupCakeGrid = grids[4];
            s.candieChGrid = grids[5];
        }, false);
        for (int i = 0; i < tags.Length; i++)
        {
            tagButtons[i] = Make<SemiFinalButtons>(tags[i] + "Button", b => b.scrollBar = scrollBar.transform).gameObject;
            tagButtons[i].tag = tags[i];
        }
    }

    public static T Make<T>(string name, Action<T> setUp = null) where T : Component
    {
        return Add(Panel(name), setUp, true);
    }

    // Adds the script to an inactive object and sets its fields; then activates it if asked.
    static T Add<T>(GameObject go, Action<T> setUp, bool activate) where T : Component
    {
        T component = go.AddComponent<T>();
        if (setUp != null) setUp(component);
        go.SetActive(activate);
        return component;
    }

    static GameObject Panel(string name, bool active = false)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go;
    }
}
