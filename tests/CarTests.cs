/*
 * Drives level 1 from the car's side and checks speed, dashes and their fill, gifts, the oil run,
 * pause, replay and the scene's motion. A command such as "120 D" runs 120 frames holding D, and
 * the constructor reloads level 1 for each fact.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Level 1, the car's side: driving, dashing, gifts, oil runs, pause, replay, the moving scene, and the car's win.
public class CarTests
{
    CarMovement car;

    public CarTests()
    {
        Play.Start(1);
        car = Play.Get<CarMovement>("Car");
    }

    [Fact]
    public void DAndADriveTheCarEasingInAndOut()
    {
        // One frame of D only starts the speed, between -1 and -0.01; 120 more reach -6, while A
        // settles at 3 and no key at 0.
        Play.Do("1 D");
        Assert.InRange(car.curSpeed, -1f, -0.01f);
        Play.Do("120 D");
        Assert.Equal(-6, car.curSpeed, 1);
        Assert.True(car.transform.position.x > -2);
        Assert.Equal(0.7f, car.transform.localScale.x);
        // Pitch follows speed: 6 out of 12 gives 6 / 12 * 2 + 0.5 = 1.5, checked to two decimals.
        Assert.Equal(6 / 12f * 2 + 0.5f, Play.Get<AudioSource>("CarMusic").pitch, 2);
        Play.Do("120 A");
        Assert.Equal(3, car.curSpeed, 1);
        Play.Do("120");
        Assert.Equal(0, car.curSpeed, 1);
    }

    [Fact]
    public void TheCarTiltsToTheRoad()
    {
        // The car starts more than 7 degrees from upright and leans onto the road within 30
        // frames.
        Assert.True(Vector3.Angle(car.transform.up, Vector3.up) > 7);
        Play.Do("30");
        Assert.True(Vector3.Angle(car.transform.up, Vector3.up) < 1);
    }

    [Fact]
    public void SpaceDashesOnlyWithADashInHand()
    {
        // With a dash in hand, holding Space 20 frames shows CarTail and pushes the speed past -6,
        // spending the dash; the same presses later show no tail and keep the speed above -1.
        Play.Do("1", "1 Space");
        Assert.Equal(0, Play.Get<Image>("CarDashFill").fillAmount);
        Play.Do("20 Space");
        Assert.True(Play.Find("CarTail").activeSelf);
        Assert.True(car.curSpeed < -6);
        Play.Do("20");
        Assert.Equal(0, car.dashCount);
        Assert.False(car.DashBar.activeSelf);

        Play.Do("60", "1 Space", "20 Space");
        Assert.False(Play.Find("CarTail").activeSelf);
        Assert.True(car.curSpeed > -1);
    }

    [Fact]
    public void GiftsDropOnTheRoadAndGrowAndTheCarGainsADash()
    {
        // The first gift drops after frame 599 and by frame 629, at y 0 and at an x that is a
        // multiple of 4.
        Play.Do("599");
        Assert.Null(Play.Find("Gift"));
        Play.Until(() => Play.Find("Gift") != null, 30);
        Transform gift = Play.Find("Gift").transform;
        Assert.Equal(0, gift.position.y, 3);
        Assert.Equal(0, gift.position.x % 4, 3);
        Play.Do("10");
        Assert.True(gift.localScale.x > 0.1f);
        Assert.True(gift.GetComponent<SpriteRenderer>().color.a > 0);

        Play.Until(() => Play.Find("Gift") == null, 600, "D");
        Assert.Equal(2, car.dashCount);
        Assert.Equal(1, Play.Get<Image>("CarDashFill").fillAmount);

        // Of two Space presses one frame apart only one spends a dash; the fill reads as dashCount
        // out of 2, so 2 gives 1 and 1 gives 0.5.
        Play.Do("120 A", "1 Space", "1", "1 Space", "40");
        Assert.Equal(1, car.dashCount);
        Assert.Equal(0.5f, Play.Get<Image>("CarDashFill").fillAmount);
        Assert.True(car.DashBar.activeSelf);
    }

    [Fact]
    public void TheBugEatsAGiftItTouches()
    {
        Play.Until(() => Play.Find("Gift") != null, 630);
        Play.Find("Bug").transform.position = Play.Find("Gift").transform.position;
        Play.Do("1");
        Assert.Null(Play.Find("Gift"));
        Assert.Equal(1, car.dashCount);
    }

    [Fact]
    public void AnOilRunLoadsTheCarAtTheWellAndDeliversAtTheFactory()
    {
        GameControl control = Play.Get<GameControl>("MainCamera");
        GameObject energy = Play.Find("Energy1");
        // At the well the car stops with curSpeed 0; one more frame disables it and starts
        // EnergySound, which the stub counts as playing only in that frame.
        Play.Until(() => car.goleft, 600, "D");
        Assert.Equal(0, car.curSpeed);
        Play.Do("1 D");
        Assert.False(car.enabled);
        Assert.True(Play.Get<AudioSource>("EnergySound").isPlaying);
        Play.Do("18");
        Assert.False(Play.Get<AudioSource>("EnergySound").isPlaying);
        Assert.StartsWith("carFull", Play.Get<SpriteRenderer>("Car").sprite.name);
        Assert.Equal(-0.7f, car.transform.localScale.x);
        Assert.True(energy.transform.position.y > 1.5f);
        Play.Until(() => control.energies.Count == 4, 120);
        Assert.True(Vector3.Distance(energy.transform.position, control.energyPlace2.position) < 0.03f);
        Assert.True(energy.transform.localScale.x < 0.5f);
        Play.Until(() => car.enabled, 200, "A");
        Play.Do("15 A");
        Assert.Null(Play.Find("Energy1"));
        Play.Until(() => !car.goleft, 600, "A");
        // The last line written to the captured output after the delivery is 1.
        Assert.Equal("1\n", Play.output.ToString().Substring(Play.output.ToString().Length - 2));
    }

    [Fact]
    public void FiveDeliveriesWinTheGameForTheCar()
    {
        for (int i = 0; i < 5; i++)
        {
            Play.Until(() => car.goleft, 1000, "D");
            Play.Until(() => !car.goleft, 1000, "A");
        }
        Play.Until(() => Play.Find("Mask").activeSelf, 70);
        Play.Until(() => Play.Find("carWin") != null, 130);
        Play.Do("1");
        Assert.True(Play.Find("carWin").activeSelf);
        Assert.False(Play.Find("bugWin").activeSelf);
    }

    [Fact]
    public void SettingPausesAndBackRunsOn()
    {
        // With timeScale 0 from Setting, 60 frames of D leave the car exactly in place; turning
        // effects off there keeps CarMusic silent after Back.
        Play.Do("1", "click ClickOnSetting");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Play.Find("Setting").activeSelf);
        Vector3 at = car.transform.position;
        Play.Do("60 D");
        Assert.Equal(at, car.transform.position);
        Play.Do("click OnClickSFX");
        Assert.False(Options.efxMusic);
        Assert.True(Play.Find("closeSFX").activeSelf);
        Play.Do("click ClickOnBack", "60 D");
        Assert.Equal(1, Time.timeScale);
        Assert.True(car.transform.position.x > at.x);
        Assert.False(Play.Get<AudioSource>("CarMusic").isPlaying);
    }

    [Fact]
    public void EscapeOrReplayFadesInAndLoadsTheMenu()
    {
        Play.Do("1 Escape", "80");
        Assert.True(Play.Find("Mask").activeSelf);
        Play.Until(() => Play.Find("Menu") != null, 15);

        Engine.Load(1);
        Play.Do("click ClickOnSetting", "click ClickReplayGame", "80");
        Assert.NotNull(Play.Find("Car"));
        Play.Until(() => Play.Find("Menu") != null, 15);
    }

    [Fact]
    public void TheSceneMoves()
    {
        // The gear is tipped 30 degrees about x first, so the later check shows it spins about its
        // own forward axis, which moves less than 0.01 degrees.
        Transform camera = Play.Find("MainCamera").transform;
        Transform cloud = Play.Find("Cloud1").transform;
        Transform gear = Play.Find("Gear").transform;
        gear.rotation = Quaternion.Euler(30, 0, 0);
        Quaternion turn = gear.rotation;
        Vector3 axis = gear.forward;
        Light light = Play.Get<Light>("Energy1");
        float intensity = light.intensity;
        SpriteRenderer bar = Play.Get<SpriteRenderer>("CarDashBar");
        Play.Do("13");
        string sprite = Play.Get<SpriteRenderer>("Car").sprite.name;
        Play.Do("14");
        Assert.NotEqual(sprite, Play.Get<SpriteRenderer>("Car").sprite.name);
        Play.Do("4");
        Assert.False(bar.enabled);
        Play.Do("30");
        Assert.False(Play.Find("Mask").activeSelf);
        Assert.Equal(-11, cloud.position.x, 1);
        Assert.NotEqual(turn, gear.rotation);
        Assert.True(Vector3.Angle(axis, gear.forward) < 0.01f);
        Assert.NotEqual(intensity, light.intensity);
        Assert.Equal(Play.Find("Bug").transform.position.x, Play.Find("HillFront").transform.position.x);
        // After 61 frames Background is checked at 0.2 * 3 = 0.6, to one decimal.
        Assert.Equal(0.2f * 3, Play.Find("Background").transform.position.x, 1);
        Play.Do("120 D");
        Assert.Equal(car.transform.position.x, camera.position.x, 2);
        // The camera tracks the car's x, then stops at 11.45 after 420 frames of D.
        Play.Do("300 D");
        Assert.Equal(11.45f, camera.position.x, 2);
        // A cloud set to x -44.49 is at 48.8 one frame later, a jump of about 93.
        cloud.position = new Vector3(-44.49f, 5, 0);
        Play.Do("1");
        Assert.Equal(48.8f, cloud.position.x, 2);
    }

    [Fact]
    public void ThePumpAnimationPausesBetweenRuns()
    {
        SpriteRenderer pump = Play.Get<SpriteRenderer>("Pump");
        Play.Do("25");
        Sprite last = pump.sprite;
        Play.Do("40");
        Assert.Equal(last, pump.sprite);
        Play.Until(() => pump.sprite != last, 100);
    }
}
