// The start: one lunch-box round played through the game's own scripts. This program does the host's
// part only, as a scene would: it builds the screens' objects (named as the scripts expect), sets
// the scripts' fields before activating them, and sends the clicks. What the scripts log is printed.
using System;
using UnityEngine;

static class Program
{
    static T Make<T>(string name, Action<T> setUp = null) where T : Component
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

    static void Main()
    {
        Make<Store>("Store").gameObject.SendMessage("Start");
        Make<StoreListner>("StoreListner").gameObject.SendMessage("Start");
        GameObject shapes = Panel("ShapesPanel", true), menu = Panel("MenuPanel"), milks = Panel("MilkPanel");
        GameObject kitchen = Panel("KitchenPanel"), final = Panel("SemiFinalPanel");

        // The box shapes (3 and up need the LunchBox unlock) and the milk packs (4 and up, Drink).
        GameObject[] shapeButtons = new GameObject[5], milkButtons = new GameObject[6];
        for (int i = 1; i < shapeButtons.Length; i++) shapeButtons[i] = Make<SelectTiffin>(i.ToString(), s => { s.currentPanel = shapes; s.newPanel = menu; }).gameObject;
        for (int i = 1; i < milkButtons.Length; i++) milkButtons[i] = Make<MilkSelector>(i.ToString(), s => { s.currentPanel = milks; s.nextPanel = menu; }).gameObject;

        // The item menu: milk opens the milk packs; chips and the main items go to the kitchen,
        // whose done button comes back to the menu.
        GameObject milkButton = Make<MenuController>("MilkButton", m => { m.objectsToActivate = new[] { milks }; m.objectsToDeactivate = new[] { menu }; }).gameObject;
        GameObject doneButton = Make<MenuController>("DoneButton", m => { m.objectsToActivate = new[] { menu }; m.objectsToDeactivate = new[] { kitchen }; }).gameObject;
        GameObject chips = Make<UIButton>("ChipsButton").gameObject, burger = Make<UIButton>("BurgerButton").gameObject;
        GameObject sandwich = Make<UIButton>("SandwitchButton").gameObject;
        burger.tag = "Burger";
        sandwich.tag = "Sandwitch";
        SelectionMenuHandler itemMenu = Add<SelectionMenuHandler>(menu, h =>
        {
            h.milkButton = milkButton;
            h.chipsButton = chips;
            h.burgerButton = burger;
            h.sandwitchButton = sandwich;
            h.currentPanel = menu;
            h.nextPanel = kitchen;
            h.finalPanel = final;
        }, false);

        // The final screen: the box, its top bar, the milk pack, and the grids of things to add.
        UITexture box = Make<UITexture>("Tiffin"), topBar = Make<UITexture>("TiffinTopBar");
        UITexture milk = Make<UITexture>("MilkPack"), spoons = Make<UITexture>("Spoons");
        string[] gridNames = { "adon", "donut", "spoon", "cookie", "cupCake", "candieCh" };
        GameObject[] grids = new GameObject[gridNames.Length];
        for (int i = 0; i < grids.Length; i++) grids[i] = Panel(gridNames[i] + "Grid", i == 0);
        GameObject lunchPanel = Panel("LunchPanel", true), scrollBar = Panel("ScrollBar", true);
        SemiFinalScreen semiFinal = Add<SemiFinalScreen>(final, s =>
        {
            s.panel = lunchPanel;
            s.chipsItem = Panel("ChipsItem", true);
            s.originalMainItem = Panel("BurgerItem", true);
            s.tiffinObject = box.gameObject;
            s.tiffinTopBar = topBar.gameObject;
            s.milkPackTexture = milk.gameObject;
            s.spoonsTexture = spoons.gameObject;
            s.topNavTexture = Panel("TopNav", true);
            s.sideNavTexture = Panel("SideNav", true);
            s.finalNavTexture = Panel("FinalNav");
            s.nextButton = Panel("NextButton", true);
            s.adonsGrid = grids[0];
            s.donutGrid = grids[1];
            s.spoonsGrid = grids[2];
            s.cookiesGrid = grids[3];
            s.cupCakeGrid = grids[4];
            s.candieChGrid = grids[5];
        }, false);
        GameObject donutButton = Make<SemiFinalButtons>("DonutButton", b => b.scrollBar = scrollBar.transform).gameObject;
        donutButton.tag = "donut";

        Console.WriteLine("-- A paid box shape, with nothing bought:");
        shapeButtons[3].SendMessage("OnClick");
        Console.WriteLine("-- A free box shape:");
        shapeButtons[2].SendMessage("OnClick");
        Console.WriteLine("-- Milk:");
        milkButton.SendMessage("OnClick");
        milkButtons[1].SendMessage("OnClick");
        Console.WriteLine("-- Chips, then a burger, each made in the kitchen:");
        itemMenu.ChipsButtonPressed();
        doneButton.SendMessage("OnClick");
        itemMenu.BurgerButtonPressed();
        Console.WriteLine("-- Back at the menu with everything chosen, it moves on to the final screen:");
        doneButton.SendMessage("OnClick");
        final.SendMessage("Start");
        Console.WriteLine("Box: " + box.mainTexture.name + ", top bar: " + topBar.mainTexture.name + " at " + topBar.transform.localPosition);
        Console.WriteLine("Milk pack: " + milk.mainTexture.name + "; in the box: " + lunchPanel.transform.childCount + " items");
        Console.WriteLine("-- The donut grid:");
        donutButton.SendMessage("OnClick");
        Console.WriteLine("Donut grid shown: " + grids[1].activeSelf + ", add-ons grid shown: " + grids[0].activeSelf);
    }
}
