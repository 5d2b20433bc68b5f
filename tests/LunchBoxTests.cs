using UnityEngine;
using Xunit;

public class LunchBoxTests
{
    public LunchBoxTests() { Scene.NewRound(); }

    [Fact]
    public void ChoosingAFreeBoxShapeStoresItAndOpensTheNextPanel_APaidOneAsksTheStore()
    {
        GameObject shapes = Scene.Active("Shapes"), items = Scene.Object("Items");

        Scene.Script<SelectTiffin>("2", s => { s.currentPanel = shapes; s.newPanel = items; }).gameObject.SendMessage("OnClick");
        Assert.False(shapes.activeSelf);
        Assert.True(items.activeSelf);
        Assert.Equal(GameConstants.pathTiffinShape + "2", GameManager.Instance.GetTiffinFinalShape());

        shapes.SetActive(true);
        items.SetActive(false);
        string log = Scene.Logged(() => Scene.Script<SelectTiffin>("3", s => { s.currentPanel = shapes; s.newPanel = items; }).gameObject.SendMessage("OnClick"));
        Assert.Contains("IABAndroid: purchase com.lunch.box.maker.lunchbox", log);
        Assert.True(shapes.activeSelf);
        Assert.False(items.activeSelf);
        Assert.Equal(GameConstants.pathTiffinShape + "2", GameManager.Instance.GetTiffinFinalShape());
    }

    [Fact]
    public void ChoosingAFreeMilkSetsItsPathAndMovesOn_APaidOneAsksTheStore()
    {
        GameObject milks = Scene.Active("Milks"), menu = Scene.Object("Menu");

        Scene.Script<MilkSelector>("2", s => { s.currentPanel = milks; s.nextPanel = menu; }).gameObject.SendMessage("OnClick");
        Assert.Equal(GameConstants.pathMilk + "2", GameManager.Instance.GetSelectedMilkItemPath());
        Assert.True(menu.activeSelf);

        milks.SetActive(true);
        menu.SetActive(false);
        string log = Scene.Logged(() => Scene.Script<MilkSelector>("4", s => { s.currentPanel = milks; s.nextPanel = menu; }).gameObject.SendMessage("OnClick"));
        Assert.Contains("IABAndroid: purchase com.lunch.box.maker.drink", log);
        Assert.True(milks.activeSelf);
        Assert.False(menu.activeSelf);
        Assert.Equal(GameConstants.pathMilk + "2", GameManager.Instance.GetSelectedMilkItemPath());
    }

    [Fact]
    public void TheItemMenuMarksWhatIsUsedAndMovesToTheFinalPanelOnlyOnceMilkIsChosen()
    {
        GameObject menu = Scene.Object("Menu"), next = Scene.Object("Next"), final = Scene.Object("Final");
        GameObject chips = Scene.Object("Chips"), burger = Scene.Object("Burger"), sandwich = Scene.Object("Sandwich");
        burger.tag = "Burger";
        foreach (GameObject b in new[] { chips, burger, sandwich }) Scene.Add<UIButton>(b);
        SelectionMenuHandler handler = Scene.Add<SelectionMenuHandler>(menu, h =>
        {
            h.chipsButton = chips;
            h.burgerButton = burger;
            h.sandwitchButton = sandwich;
            h.currentPanel = menu;
            h.nextPanel = next;
            h.finalPanel = final;
        });
        menu.SetActive(true);

        handler.ChipsButtonPressed();
        Assert.True(next.activeSelf);
        menu.SetActive(true);
        Assert.False(chips.GetComponent<UIButton>().isEnabled);
        Assert.True(burger.GetComponent<UIButton>().isEnabled);

        handler.BurgerButtonPressed();
        Assert.Equal("Burger", GameManager.Instance.GetSelectedItemName());
        menu.SetActive(true);
        Assert.False(sandwich.GetComponent<UIButton>().isEnabled);
        Assert.True(menu.activeSelf);
        Assert.False(final.activeSelf);

        GameManager.Instance.SetSelectedMilkItemPath(GameConstants.pathMilk + "1");
        menu.SetActive(false);
        menu.SetActive(true);
        Assert.False(menu.activeSelf);
        Assert.True(final.activeSelf);
    }

    [Fact]
    public void TheFinalScreenShowsTheChosenBoxAndSwitchesGrids()
    {
        GameManager.Instance.SetSelectedBoxShape("2");
        GameManager.Instance.SetSelectedMilkItemPath(GameConstants.pathMilk + "1");
        GameObject screen = Scene.Object("SemiFinal");
        GameObject panel = Scene.Active("Panel"), chips = Scene.Active("ChipsItem"), burger = Scene.Active("Burger");
        GameObject[] grids = new GameObject[6];
        for (int i = 0; i < grids.Length; i++) grids[i] = Scene.Object("Grid" + i);
        grids[0].SetActive(true);
        GameObject[] textures = new GameObject[4];
        for (int i = 0; i < textures.Length; i++) Scene.Add<UITexture>(textures[i] = Scene.Active("Texture" + i));
        GameObject top = Scene.Active("TopNav"), side = Scene.Active("SideNav"), finalNav = Scene.Object("FinalNav"), next = Scene.Active("Next");
        SemiFinalScreen semiFinal = Scene.Add<SemiFinalScreen>(screen, s =>
        {
            s.panel = panel;
            s.chipsItem = chips;
            s.originalMainItem = burger;
            s.tiffinObject = textures[0];
            s.tiffinTopBar = textures[1];
            s.milkPackTexture = textures[2];
            s.spoonsTexture = textures[3];
            s.topNavTexture = top;
            s.sideNavTexture = side;
            s.finalNavTexture = finalNav;
            s.nextButton = next;
            s.adonsGrid = grids[0];
            s.donutGrid = grids[1];
            s.spoonsGrid = grids[2];
            s.cookiesGrid = grids[3];
            s.cupCakeGrid = grids[4];
            s.candieChGrid = grids[5];
        });
        screen.SetActive(true);
        screen.SendMessage("Start");

        Assert.Equal(GameConstants.pathTiffinShape + "2", textures[0].GetComponent<UITexture>().mainTexture.name);
        Assert.Equal(GameConstants.pathTiffinTopBar + "2", textures[1].GetComponent<UITexture>().mainTexture.name);
        Assert.Equal(GameConstants.tiffinTopPositions[1], textures[1].transform.localPosition);
        Assert.Equal(GameConstants.pathMilk + "1", textures[2].GetComponent<UITexture>().mainTexture.name);
        Assert.Equal(2, panel.transform.childCount);
        GameObject chipsCopy = GameObject.Find("ChipsItem(Clone)"), burgerCopy = GameObject.Find("Burger(Clone)");
        Assert.Same(panel.transform, chipsCopy.transform.parent);
        Assert.Equal(GameConstants.chipsItemPositions[1], chipsCopy.transform.localPosition);
        Assert.Equal(GameConstants.mainItemPositions[1], burgerCopy.transform.localPosition);
        Assert.Equal(Vector3.one * 0.6f, burgerCopy.transform.localScale);

        GameObject scrollBar = Scene.Active("ScrollBar");
        string[] tags = { "donut", "spoon", "NextButton" };
        GameObject[] buttons = new GameObject[tags.Length];
        for (int i = 0; i < tags.Length; i++)
        {
            buttons[i] = Scene.Script<SemiFinalButtons>(tags[i], b => b.scrollBar = scrollBar.transform).gameObject;
            buttons[i].tag = tags[i];
        }
        buttons[0].SendMessage("OnClick");
        Assert.True(grids[1].activeSelf);
        Assert.False(grids[0].activeSelf);
        buttons[1].SendMessage("OnClick");
        Assert.True(grids[2].activeSelf);
        Assert.False(grids[1].activeSelf);

        buttons[2].SendMessage("OnClick");
        Assert.True(finalNav.activeSelf);
        Assert.False(side.activeSelf || top.activeSelf || next.activeSelf);

        semiFinal.ChangeSpoonTexture("3");
        Assert.Equal(GameConstants.pathSpoons + "3", textures[3].GetComponent<UITexture>().mainTexture.name);
    }

    [Fact]
    public void ScrollingAGridMovesItsPanelByPagesFiveTimesAtMostAndUndoesOnlyStepsTaken()
    {
        GameObject view = Scene.Object("ScrollView");
        Scene.Add<UIPanel>(view, p => p.clipRange = new Vector4(0, 0, 600, 400));
        Scene.Add<UIScrollView>(view);
        view.transform.localPosition = new Vector3(0, 50, 0);
        view.SetActive(true);
        GameObject grid = Scene.Object("Grid", view.transform);
        Scene.Add<UIGrid>(grid, g => { g.cellWidth = 200; g.cellHeight = 100; });
        ScrollVertically scroll = Scene.Add<ScrollVertically>(grid);
        for (int i = 0; i < 12; i++) Scene.Active("Cell" + i, grid.transform);
        grid.SetActive(true);
        grid.SendMessage("Start");

        scroll.MoveUp();
        Assert.Equal(new Vector3(0, 350, 0), view.transform.localPosition);
        for (int i = 0; i < 6; i++) scroll.MoveUp();
        Assert.Equal(new Vector3(0, 1550, 0), view.transform.localPosition);
        for (int i = 0; i < 7; i++) scroll.MoveDown();
        Assert.Equal(new Vector3(0, 50, 0), view.transform.localPosition);

        ScrollVertically alone = Scene.Script<ScrollVertically>("LoneGrid");
        alone.gameObject.SendMessage("Start");
        Assert.False(alone.enabled);
    }
}
