/*
 * Checks small scripts one by one: the Facebook loaders that set FB.Impl, the Play Games client
 * factory, language selection, menu and button activation, the tutorial hand and SetRenderQueue.
 * Each test builds its objects with the Scene helpers and sends the engine messages a scene would.
 * It then checks object state or static settings.
 */
using Facebook;
using GooglePlayGames;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

public class UiTests
{
    [Fact]
    public void AndroidFacebookLoaderHandsFBOneAndroidFacebookComponent()
    {
        Scene.Script<AndroidFacebookLoader>("FacebookLoader").gameObject.SendMessage("Start");
        IFacebook first = FB.Impl;
        Assert.IsType<AndroidFacebook>(first);
        // A second loader's Start leaves FB.Impl as the instance the first one set.
        Scene.Script<AndroidFacebookLoader>("FacebookLoader").gameObject.SendMessage("Start");
        Assert.Same(first, FB.Impl);
    }

    [Fact]
    public void CanvasFacebookLoaderHandsFBTheComponentItsClassNameNames()
    {
        Scene.Script<CanvasFacebookLoader>("FacebookLoader").gameObject.SendMessage("Start");
        Assert.IsType<CanvasFacebook>(FB.Impl);
    }

    [Fact]
    public void PlayGamesClientIsTheDummyInTheEditorOnly()
    {
        // The factory picks its client from Application.isEditor, which is left false afterwards.
        Application.isEditor = true;
        Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
        Application.isEditor = false;
        Assert.IsType<AndroidClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient());
    }

    [Fact]
    public void LanguageSelectionListsTheKnownLanguagesAndSetsTheChosenOne()
    {
        UIPopupList list = Scene.Script<UIPopupList>("Languages", l => l.items.Add("Old"));
        Scene.Add<LanguageSelection>(list.gameObject);
        // With no known languages, Start leaves the list's items as they were.
        list.gameObject.SendMessage("Start");
        Assert.Equal(new[] { "Old" }, list.items);

        Localization.knownLanguages = new[] { "English", "French" };
        Localization.language = "English";
        list.gameObject.SendMessage("Start");
        Assert.Equal(Localization.knownLanguages, list.items);
        Assert.Equal("English", list.value);
        // Setting the list's value passes the choice on to Localization.language.
        list.value = "French";
        Assert.Equal("French", Localization.language);
        // Reset so that later runs find the languages unset, as the first Start in this test
        // expects.
        Localization.knownLanguages = null;
    }

    [Fact]
    public void MenuControllerActivatesThenDeactivates()
    {
        GameObject shown = Scene.Object("Shown"), hidden = Scene.Active("Hidden"), both = Scene.Active("Both");
        Scene.Script<MenuController>("Menu", m =>
        {
            m.objectsToActivate = new[] { shown, both };
            m.objectsToDeactivate = new[] { hidden, both };
        }).gameObject.SendMessage("OnClick");
        Assert.True(shown.activeSelf);
        // The object named both is in both lists and ends inactive, so deactivation comes after
        // activation.
        Assert.False(hidden.activeSelf || both.activeSelf);
    }

    [Fact]
    public void UIButtonActivateSetsItsTargetAsStateSays()
    {
        GameObject target = Scene.Object("Target");
        UIButtonActivate button = Scene.Script<UIButtonActivate>("Button", b => b.target = target);
        // With state left at its default, a click activates the target; with state set to false, a
        // click deactivates it.
        button.gameObject.SendMessage("OnClick");
        Assert.True(target.activeSelf);
        button.state = false;
        button.gameObject.SendMessage("OnClick");
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void TutorialPressHidesTheHand()
    {
        GameObject hand = Scene.Active("Hand");
        Scene.Script<TutorialManager>("Tutorial", t => t.hand = hand).gameObject.SendMessage("OnPress", true);
        Assert.False(hand.activeSelf);
    }

    [Fact]
    public void SetRenderQueueGivesTheRendererACopyWithTheQueue_OrTheParticleSystemsWhenThereIsNoRenderer()
    {
        Material shared = new Material { renderQueue = 2000 };
        GameObject withRenderer = Scene.Object("Quad"), withParticles = Scene.Object("Smoke");
        Renderer renderer = Scene.Add<Renderer>(withRenderer, r => r.sharedMaterial = shared);
        ParticleSystem particles = Scene.Add<ParticleSystem>(withParticles, p => p.renderer = new Renderer { sharedMaterial = shared });
        foreach (GameObject go in new[] { withRenderer, withParticles })
        {
            Scene.Add<SetRenderQueue>(go, s => s.renderQueue = 3100);
            go.SetActive(true);
            go.SendMessage("Start");
            go.SendMessage("Update");
        }
        // Each material ends up with queue 3100 on a copy, for the renderer directly and for the
        // particle system through its own renderer. The shared material keeps its queue of 2000.
        Assert.Equal(3100, renderer.material.renderQueue);
        Assert.Equal(3100, particles.renderer.material.renderQueue);
        Assert.NotSame(shared, renderer.material);
        Assert.Equal(2000, shared.renderQueue);
        Material copy = renderer.material;
        // A second Update reuses the copy rather than making another one.
        withRenderer.SendMessage("Update");
        Assert.Same(copy, renderer.material);
    }
}
