/*
 * Exercises the lunch box screens built by LunchBoxScreens: choosing box shapes and milks, marking
 * items as used, filling the final screen from the stored choices and scrolling its grids. Each
 * test starts from NewRound, with nothing bought and a store that answers unpaid. As a result,
 * free choices move the panels on, while paid ones only send a purchase request and leave the
 * panels and the stored choice as they were.
 */
using UnityEngine;
using Xunit;

public class LunchBoxTests
{
    readonly LunchBoxScreens s;

    public LunchBoxTests()
    {
        // GameManager and GameIDs keep their state across tests, so that state is reset before the
        // screens are built.
        Scene.NewRound();
        s = new LunchBoxScreens();
    }

    [Fact]
    public void ChoosingAFreeBoxShapeStoresItAndOpensTheNextPanel_APaidOneAsksTheStore()
    {
        s.shapeButtons[2].SendMessage("OnClick");
        Assert.False(s.shapes.activeSelf);
        Assert.True(s.menu.activeSelf);
        Assert.Equal(GameConstants.pathTiffinShape + "2", GameManager.Instance.GetTiffinFinalShape());

        s.shapes.SetActive(true);
        s.menu.SetActive(false);
        // Shape 3 is paid, so the store is asked for the lunchbox product. Because the store
        // answers unpaid, the earlier choice of shape 2 stays stored.
        string log = Scene.Logged(() => s.shapeButtons[3].SendMessage("OnClick"));
        Assert.Contains("IABAndroid: purchase com.lunch.box.maker.lunchbox", log);
        Assert.True(s.shapes.activeSelf);
        Assert.False(s.menu.activeSelf);
        Assert.Equal(GameConstants.pathTiffinShape + "2", GameManager.Instance.GetTiffinFinalShape());
    }

    [Fact]
    public void ChoosingAFreeMilkSetsItsPathAndMovesOn_APaidOneAsksTheStore()
    {
        s.milkButtons[2].SendMessage("OnClick");
        Assert.Equal(GameConstants.pathMilk + "2", GameManager.Instance.GetSelectedMilkItemPath());
        Assert.True(s.menu.activeSelf);

        s.menu.SetActive(false);
        s.milks.SetActive(true);
        // Milk 4 asks the store for the drink product. Because the store answers unpaid, milk 2
        // remains selected and the milk panel stays open.
        string log = Scene.Logged(() => s.milkButtons[4].SendMessage("OnClick"));
        Assert.Contains("IABAndroid: purchase com.lunch.box.maker.drink", log);
        Assert.True(s.milks.activeSelf);
        Assert.False(s.menu.activeSelf);
        Assert.Equal(GameConstants.pathMilk + "2", GameManager.Instance.GetSelectedMilkItemPath());
    }

    [Fact]
    public void TheItemMenuMarksWhatIsUsedAndMovesToTheFinalPanelOnlyOnceMilkIsChosen()
    {
        s.shapeButtons[1].SendMessage("OnClick");
        // Picking chips opens the kitchen. After Done, the chips button is disabled while the
        // burger button stays enabled.
        s.itemMenu.ChipsButtonPressed();
        Assert.True(s.kitchen.activeSelf);
        s.doneButton.SendMessage("OnClick");
        Assert.False(s.chips.GetComponent<UIButton>().isEnabled);
        Assert.True(s.burger.GetComponent<UIButton>().isEnabled);

        // Burger is a main item, so once it is done the sandwich button is disabled as well. The
        // final panel still waits until a milk is chosen.
        s.itemMenu.BurgerButtonPressed();
        Assert.Equal("Burger", GameManager.Instance.GetSelectedItemName());
        s.doneButton.SendMessage("OnClick");
        Assert.False(s.sandwich.GetComponent<UIButton>().isEnabled);
        Assert.True(s.menu.activeSelf);
        Assert.False(s.final.activeSelf);

        s.milkButton.SendMessage("OnClick");
        s.milkButtons[1].SendMessage("OnClick");
        Assert.False(s.menu.activeSelf);
        Assert.True(s.final.activeSelf);
    }

    [Fact]
    public void TheFinalScreenShowsTheChosenBoxAndSwitchesGrids()
    {
        GameManager.Instance.SetSelectedBoxShape("2");
        GameManager.Instance.SetSelectedMilkItemPath(GameConstants.pathMilk + "1");
        s.final.SetActive(true);
        s.final.SendMessage("Start");

        Assert.Equal(GameConstants.pathTiffinShape + "2", s.box.mainTexture.name);
        Assert.Equal(GameConstants.pathTiffinTopBar + "2", s.topBar.mainTexture.name);
        // Shape 2 maps to index 1 of the position tables, both for the top bar here and for the
        // chips and burger copies below.
        Assert.Equal(GameConstants.tiffinTopPositions[1], s.topBar.transform.localPosition);
        Assert.Equal(GameConstants.pathMilk + "1", s.milk.mainTexture.name);
        Assert.Equal(2, s.lunchPanel.transform.childCount);
        // Instantiated copies carry the (Clone) suffix. The chips copy is parented to the lunch
        // panel, which holds two children.
        GameObject chipsCopy = GameObject.Find("ChipsItem(Clone)"), burgerCopy = GameObject.Find("BurgerItem(Clone)");
        Assert.Same(s.lunchPanel.transform, chipsCopy.transform.parent);
        Assert.Equal(GameConstants.chipsItemPositions[1], chipsCopy.transform.localPosition);
        Assert.Equal(GameConstants.mainItemPositions[1], burgerCopy.transform.localPosition);
        Assert.Equal(Vector3.one * 0.6f, burgerCopy.transform.localScale);

        // Showing a chosen grid hides the one shown before it. Tag 6 instead hides the side and
        // top navigation and the next button, and shows the final navigation.
        s.tagButtons[1].SendMessage("OnClick");
        Assert.True(s.grids[1].activeSelf);
        Assert.False(s.grids[0].activeSelf);
        s.tagButtons[2].SendMessage("OnClick");
        Assert.True(s.grids[2].activeSelf);
        Assert.False(s.grids[1].activeSelf);

        s.tagButtons[6].SendMessage("OnClick");
        Assert.True(s.finalNav.activeSelf);
        Assert.False(s.sideNav.activeSelf || s.topNav.activeSelf || s.nextButton.activeSelf);

        s.semiFinal.ChangeSpoonTexture("3");
        Assert.Equal(GameConstants.pathSpoons + "3", s.spoons.mainTexture.name);
    }

    [Fact]
    public void ScrollingAGridMovesItsPanelByPagesFiveTimesAtMostAndUndoesOnlyStepsTaken()
    {
        // The clip area is 600 by 400 and the view starts at y 50; the grid below holds twelve 200
        // by 100 cells.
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

        // One MoveUp raises the view 300 units, from 50 to 350. Six more calls stop at 1550, five
        // steps in all. Seven MoveDown calls then come back only to 50, undoing just the five
        // steps taken.
        scroll.MoveUp();
        Assert.Equal(new Vector3(0, 350, 0), view.transform.localPosition);
        for (int i = 0; i < 6; i++) scroll.MoveUp();
        Assert.Equal(new Vector3(0, 1550, 0), view.transform.localPosition);
        for (int i = 0; i < 7; i++) scroll.MoveDown();
        Assert.Equal(new Vector3(0, 50, 0), view.transform.localPosition);

        // When started on an object without the panel, scroll view and grid set up above, the
        // script disables itself.
        ScrollVertically alone = Scene.Script<ScrollVertically>("LoneGrid");
        alone.gameObject.SendMessage("Start");
        Assert.False(alone.enabled);
    }
}
