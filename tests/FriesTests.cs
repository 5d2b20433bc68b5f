/*
 * Drives the fries-making scripts step by step the way the scene would. Objects are built
 * inactive, the scripts' fields are wired, and then collision, press, click and animation messages
 * are sent while the clock is advanced. The tests check which objects end up active, which
 * colliders and tweens are enabled, and what sprites and sounds do. Finishing a step reveals the
 * next button by activating it and enabling its TweenAlpha.
 */
using UnityEngine;
using Xunit;

public class FriesTests
{
    /// <summary>
    /// Built inactive with its TweenAlpha disabled, so a test can see a finished step switch both
    /// on.
    /// </summary>
    static GameObject NextButton()
    {
        GameObject next = Scene.Object("NextBtn");
        Scene.Add<TweenAlpha>(next).enabled = false;
        return next;
    }

    [Fact]
    public void HoldingThePotatoUnderTheWaterFor4SecondsCleansItOnce()
    {
        GameObject sparkles = Scene.Object("Sparkles"), dirty = Scene.Active("DirtyPotato"), clean = Scene.Object("CleanPotato");
        GameObject water = Scene.Object("WaterAnim"), next = NextButton();
        Scene.Add<ParticleEmitter>(sparkles);
        // An off-origin position, so the end of the test can check that the clean potato takes
        // over this exact spot.
        dirty.transform.localPosition = new Vector3(5, 6, 0);
        GameObject tap = Scene.Object("Tap");
        AudioSource sound = Scene.Add<AudioSource>(tap);
        Scene.Add<ShowMagic>(tap, m =>
        {
            m.sparkles = sparkles;
            m.dirtyPotato = dirty;
            m.cleanPotato = clean;
            m.waterAnim = water;
            m.nextBtn = next;
        });
        tap.SetActive(true);

        // Three seconds of contact, an exit and then five idle seconds do not clean the potato.
        // Contact time does not carry over past OnCollisionExit, because the later hold still
        // needs its own full time.
        tap.SendMessage("OnCollisionStay", new Collision());
        Time.Advance(3);
        tap.SendMessage("OnCollisionExit");
        Time.Advance(5);
        Assert.True(dirty.activeSelf);
        Assert.False(clean.activeSelf || sound.isPlaying);

        // Fourteen stays come 0.3 s apart, so the last one arrives at 3.9 s while the sparkles
        // still emit. The switch therefore falls in the final 0.3 s step, between 3.9 s and 4.2 s
        // of holding. Meanwhile sound.time tracks the hold from 0, checked to 3 decimals.
        for (int frame = 0; frame < 14; frame++)
        {
            tap.SendMessage("OnCollisionStay", new Collision());
            Assert.True(sparkles.particleEmitter.emit);
            Assert.Equal(0.3f * frame, sound.time, 3);
            Time.Advance(0.3f);
        }
        Assert.False(dirty.activeSelf || sparkles.particleEmitter.emit || sound.isPlaying);
        Assert.True(clean.activeSelf && water.activeSelf && next.activeSelf && next.GetComponent<TweenAlpha>().enabled);
        // The clean potato is placed where the dirty one stood.
        Assert.Equal(new Vector3(5, 6, 0), clean.transform.localPosition);

        // The water is hidden again within 1.95 s. A further stay after that starts neither the
        // water nor the sound, so cleaning happens only once.
        Time.Advance(1.95f);
        Assert.False(water.activeSelf);
        tap.SendMessage("OnCollisionStay", new Collision());
        Time.Advance(10);
        Assert.False(water.activeSelf || sound.isPlaying);
    }

    [Fact]
    public void CuttingThePotatoShowsTheCutOneWhenTheKnifeAnimationEnds()
    {
        GameObject whole = Scene.Active("Potato"), cut = Scene.Object("PlainPotato"), next = NextButton();
        UISprite knifeSprite = Scene.Script<UISprite>("KnifeSprite");
        GameObject knife = Scene.Object("Knife");
        AudioSource sound = Scene.Add<AudioSource>(knife);
        Animation cutting = Scene.Add<Animation>(knife);
        Scene.Add<CuttingPotato>(knife, c =>
        {
            c.plainPotato = cut;
            c.Potato = whole;
            c.nextBtn = next;
            c.cuttingKnife = knifeSprite;
        });
        knife.SetActive(true);

        // Pressing the knife swaps its sprite to Top. Entering the whole potato's trigger then
        // starts both the cutting sound and the knife animation.
        knife.SendMessage("OnPress", true);
        Assert.Equal("Top", knifeSprite.spriteName);
        knife.SendMessage("OnTriggerEnter", whole.AddComponent<Collider>());
        Assert.True(sound.isPlaying && cutting.isPlaying);

        // Sent by hand, as the end of the knife animation would send it. It shows the cut potato,
        // hides the whole one and stops the sound.
        knife.SendMessage("EnablePlainPotato");
        Assert.True(cut.activeSelf && next.activeSelf && next.GetComponent<TweenAlpha>().enabled);
        Assert.False(whole.activeSelf || sound.isPlaying);
    }

    [Fact]
    public void TheFryingStepsRunOnlyInOrder()
    {
        string[] names = { "panBtn", "oilBtn", "offBtn", "sponBtn", "tissueBtn" };
        GameObject[] buttons = new GameObject[names.Length], shown = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            buttons[i] = Scene.Active(names[i]);
            // Only the pan button starts with its scale tween on. Each step turns its own tween
            // off and turns the next button's on.
            Scene.Add<TweenScale>(buttons[i]).enabled = i == 0;
            shown[i] = Scene.Object("Shown" + i);
        }
        GameObject hand = Scene.Object("Hand");
        foreach (GameObject button in buttons)
        {
            // Every button carries its own controller, and all of them are wired to the same
            // objects.
            Scene.Add<FryingPotatoController>(button, f =>
            {
                f.pan = shown[0];
                f.oil = shown[1];
                f.onBtn = shown[2];
                f.spoon = shown[3];
                f.tissue = shown[4];
                f.hand = hand;
                f.panBtn = buttons[0];
                f.oilBtn = buttons[1];
                f.offBtn = buttons[2];
                f.spoonBtn = buttons[3];
                f.tissueBtn = buttons[4];
            });
            button.SendMessage("Start");
        }

        // Clicking the oil button before the pan shows nothing, because the steps are accepted
        // only in order.
        buttons[1].SendMessage("OnClick");
        Assert.False(shown[1].activeSelf);
        for (int i = 0; i < names.Length; i++)
        {
            buttons[i].SendMessage("OnClick");
            Assert.True(shown[i].activeSelf);
            Assert.False(buttons[i].GetComponent<TweenScale>().enabled);
            if (i + 1 < names.Length) Assert.True(buttons[i + 1].GetComponent<TweenScale>().enabled);
            // A repeated pan click passes nothing on again.
            buttons[0].SendMessage("OnClick");
            // From the second step on, the oil button's tween stays off after that repeated pan
            // click.
            if (i > 0) Assert.False(buttons[1].GetComponent<TweenScale>().enabled);
        }
        // At the end the off button itself is hidden and the hand is shown.
        Assert.False(buttons[2].activeSelf);
        Assert.True(hand.activeSelf);
    }

    [Fact]
    public void FryingThenPlatingTheFries()
    {
        UISprite spoon = Scene.Script<UISprite>("SpoonSprite");
        GameObject plate = Scene.Object("Plate"), oil = Scene.Object("Oil"), fries = Scene.Object("Fries");
        GameObject oilyFries = Scene.Object("OilyFries"), smoke = Scene.Object("Smoke"), hand = Scene.Object("HandBack");
        GameObject friedFries = Scene.Object("FriedFries"), fryspoon = Scene.Active("FrySpoon"), next = NextButton();
        // The plate, oil and oily fries get colliders, which the scripts switch on to open each
        // next target as a step ends.
        foreach (GameObject go in new[] { plate, oil, oilyFries }) Scene.Add<Collider>(go);
        AudioSource frySound = Scene.Add<AudioSource>(oil);
        Scene.Add<LiftingFries>(fries, l => { l.spoon = spoon; l.plate = plate; l.oil = oil; });
        Scene.Add<PuttingFriesIntoPan>(oil, p => { p.spoon = spoon; p.handBack = hand; p.oilyFries = oilyFries; p.smoke = smoke; });
        Scene.Add<RemoveFryFriesFromPan>(oilyFries, r =>
        {
            r.spoon = spoon;
            r.handBack = hand;
            r.frySound = frySound;
            r.oilyFries = oilyFries;
            r.smoke = smoke;
            r.plate = plate;
        });
        Scene.Add<PutFriesIntoPlate>(plate, p => { p.fryspoon = fryspoon; p.friedFries = friedFries; p.nextBtn = next; });
        foreach (GameObject go in new[] { plate, oil, fries }) go.SetActive(true);
        // LiftingFries' Start closes the plate and oil colliders, so the fries have to be lifted
        // first.
        fries.SendMessage("Start");
        Assert.False(plate.collider.enabled || oil.collider.enabled);

        fries.SendMessage("OnCollisionEnter", new Collision());
        Assert.Equal("Cutting-Spoon", spoon.spriteName);
        Assert.False(fries.activeSelf);
        Assert.True(oil.collider.enabled);

        oil.SendMessage("OnCollisionEnter", new Collision());
        Assert.Equal("Frying-Spoon", spoon.spriteName);
        Assert.True(oilyFries.activeSelf && smoke.activeSelf && frySound.isPlaying);
        Assert.False(oil.collider.enabled || oilyFries.collider.enabled);
        // The oily fries stay untouchable and the hand stays hidden for at least 9.5 s of frying.
        // By 10 s the collider is on and the hand is shown.
        Time.Advance(9.5f);
        Assert.False(oilyFries.collider.enabled || hand.activeSelf);
        Time.Advance(0.5f);
        Assert.True(oilyFries.collider.enabled && hand.activeSelf);

        // Lifting the fries out hides them and the hand and opens the plate. The frying sound and
        // smoke run on for up to a second before stopping.
        oilyFries.SendMessage("OnCollisionEnter", new Collision());
        Assert.False(oilyFries.activeSelf || hand.activeSelf);
        Assert.True(plate.collider.enabled && frySound.isPlaying && smoke.activeSelf);
        Time.Advance(1);
        Assert.False(frySound.isPlaying || smoke.activeSelf);

        plate.SendMessage("OnCollisionEnter", new Collision());
        Assert.False(fryspoon.activeSelf);
        Assert.True(friedFries.activeSelf && next.activeSelf && next.GetComponent<TweenAlpha>().enabled);
    }

    [Fact]
    public void DecoratingPutsTheTextureNamedByTheButton()
    {
        // Each select script loads from its own folder and uses the button's name, 3, as the file
        // name; the background script uses the BG folder instead.
        Assert.Equal("Slicing/Fries_Screen/Buckets/3", Decorate<SelectBuckets>());
        Assert.Equal("Slicing/Fries_Screen/Cups/3", Decorate<SelectCups>());
        Assert.Equal("Slicing/Fries_Screen/Designs/3", Decorate<SelectDesigns>());
        Assert.Equal("Slicing/Fries_Screen/Ketchups/3", Decorate<SelectKetchup>());
        Assert.Equal("BG/3", Decorate<SelectBg>());
    }

    // A button named "3" whose one public field is the texture it decorates, as the scene sets it.
    static string Decorate<T>() where T : MonoBehaviour
    {
        UITexture texture = Scene.Script<UITexture>("Texture");
        T button = Scene.Script<T>("3");
        // Sets that field by reflection so one helper serves all five script types.
        typeof(T).GetFields()[0].SetValue(button, texture);
        button.gameObject.SendMessage("OnClick");
        return texture.mainTexture.name;
    }
}
