// The start: one lunch-box round played through the game's own scripts. This program does the host's
// part only, as a scene would: it builds the screens, sends the clicks and prints what the scripts
// log and the pictures they choose.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        LunchBoxScreens.Make<Store>("Store").gameObject.SendMessage("Start");
        LunchBoxScreens.Make<StoreListner>("StoreListner").gameObject.SendMessage("Start");
        LunchBoxScreens s = new LunchBoxScreens();

        Console.WriteLine("-- A paid box shape, with nothing bought:");
        s.shapeButtons[3].SendMessage("OnClick");
        Console.WriteLine("-- A free box shape:");
        s.shapeButtons[2].SendMessage("OnClick");
        Console.WriteLine("-- Milk:");
        s.milkButton.SendMessage("OnClick");
        s.milkButtons[1].SendMessage("OnClick");
        Console.WriteLine("-- Chips, then a burger, each made in the kitchen:");
        s.itemMenu.ChipsButtonPressed();
        s.doneButton.SendMessage("OnClick");
        s.itemMenu.BurgerButtonPressed();
        Console.WriteLine("-- Back at the menu with everything chosen, it moves on to the final screen:");
        s.doneButton.SendMessage("OnClick");
        s.final.SendMessage("Start");
        Console.WriteLine("Box: " + s.box.mainTexture.name + ", top bar: " + s.topBar.mainTexture.name + " at " + s.topBar.transform.localPosition);
        Console.WriteLine("Milk pack: " + s.milk.mainTexture.name + "; in the box: " + s.lunchPanel.transform.childCount + " items");
        Console.WriteLine("-- The donut grid:");
        s.tagButtons[1].SendMessage("OnClick");
        Console.WriteLine("Donut grid shown: " + s.grids[1].activeSelf + ", add-ons grid shown: " + s.grids[0].activeSelf);
    }
}
