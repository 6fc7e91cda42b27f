/*
 * Drives level 1 from the bug's side, holding arrows and KeypadEnter for counted frames, and
 * checks heading, speed, dash state and the objects each action touches. xUnit makes a new
 * instance per fact, so the constructor reloads level 1 every time. In Place, angle 0 leaves the
 * bug heading up and 90 turns it to face left.
 */
using UnityEngine;
using Xunit;

// Level 1, the bug's side: steering, dashing, bursting out, killing the car, and the bug's win.
public class BugTests
{
    Bug_Movement bug;

    public BugTests()
    {
        Play.Start(1);
        bug = Play.Get<Bug_Movement>("Bug");
    }

    void Place(float x, float y, float angle)
    {
        bug.transform.position = new Vector3(x, y, 0);
        bug.transform.rotation = Quaternion.Euler(0, 0, angle);
    }

    // Steers the bug from its start to under the factory, where the car waits, and up.
    void SteerUnderTheCar()
    {
        // The next fact checks that 36 frames of an arrow make a quarter turn, so the first hold
        // turns the bug twice that before the straight run.
        Play.Do("72 RightArrow", "247", "36 RightArrow");
    }

    [Fact]
    public void TheBugMovesOnAndTheArrowsTurnItUnderGround()
    {
        // The bug moves with no key held: after 60 frames x rounds to 9.0, and LeftArrow then
        // bringing it to up shows it started heading right.
        Play.Do("60");
        Assert.Equal(9, bug.transform.position.x, 1);
        Play.Do("36 LeftArrow");
        Assert.True(Vector3.Angle(bug.transform.up, Vector3.up) < 3);
        Play.Do("36 RightArrow");
        Assert.True(Vector3.Angle(bug.transform.up, Vector3.right) < 3);
    }

    [Fact]
    public void KeypadEnterDashesOnceThenRecharges()
    {
        // The dash lifts moveSpeed above 6, puts light1 out, shows the tail and hides DashBar; a
        // press 30 frames later finds none left. When DashBar returns within 120 frames, light2 is
        // above 7 and the speed is back between 2.5 and 3.
        Play.Do("1", "1 KeypadEnter", "5");
        Assert.True(bug.moveSpeed > 6);
        Assert.Equal(0, bug.light1.intensity);
        Assert.True(bug.tail.activeSelf);
        Assert.False(bug.DashBar.activeSelf);
        Play.Do("30", "1 KeypadEnter", "5");
        Assert.False(bug.isDash);
        Assert.True(bug.moveSpeed <= 3);
        Play.Until(() => bug.DashBar.activeSelf, 120);
        Assert.True(bug.light2.intensity > 7);
        Assert.False(bug.tail.activeSelf);
        Assert.InRange(bug.moveSpeed, 2.5f, 3);
    }

    [Fact]
    public void TheBugTurnsAwayFromAWallWithABounce()
    {
        // At x -8.2 facing left, one frame sets getSide and puts Bounce at x -9.5, and after 60
        // frames the bug no longer heads left.
        Place(-8.2f, 0.5f, 90);
        Play.Do("1");
        Assert.True(bug.getSide);
        Assert.Equal(-9.5f, Play.Find("Bounce").transform.position.x, 2);
        Play.Do("60");
        Assert.True(Vector3.Angle(bug.transform.up, Vector3.left) > 5);
    }

    [Fact]
    public void HardGroundStopsADashUpwardUntilTheBugLeavesIt()
    {
        // At x 18, y -5, canDsh falls within 30 frames, and a KeypadEnter then starts no dash
        // until canDsh returns.
        Place(18, -5, 0);
        Play.Until(() => !bug.canDsh, 30);
        Play.Do("1 KeypadEnter");
        Assert.False(bug.isDash);
        Play.Until(() => bug.canDsh, 60);
        Assert.Equal(12, bug.maxMoveSpeed);
    }

    [Fact]
    public void TheBugIsBroughtBackWithinItsRange()
    {
        Place(23, -5, -90);
        Play.Until(() => bug.transform.position.x < bug.maxX, 30);
        Place(0, -9.5f, 180);
        Play.Until(() => bug.transform.position.y > bug.minY, 30);
    }

    [Fact]
    public void LeavingTheGroundUpwardTheBugBurstsOutAndFalls()
    {
        // A dashed burst frees the Rigidbody within 60 frames at moveSpeed 6 and shakes the camera
        // viewport off x 0, then the body turns kinematic again with the bug below y -0.75;
        // without a dash the next fact finds half that speed, 3.
        SteerUnderTheCar();
        Play.Do("1 KeypadEnter");
        Rigidbody body = bug.GetComponent<Rigidbody>();
        Play.Until(() => !body.isKinematic, 60);
        Assert.Equal(6, bug.moveSpeed);
        Assert.True(Play.Get<ScreenShake>("MainCamera").isshakeCamera);
        Assert.Equal(-0.8f, Play.Find("BreakGround").transform.position.y, 2);
        Play.Do("2");
        Assert.NotEqual(0, Play.Get<Camera>("MainCamera").rect.x);
        Play.Until(() => body.isKinematic, 60);
        Assert.True(bug.transform.position.y < -0.75f);
    }

    [Fact]
    public void WithoutADashTheBugBurstsOutSlowly()
    {
        SteerUnderTheCar();
        Play.Until(() => !bug.GetComponent<Rigidbody>().isKinematic, 120);
        Assert.Equal(3, bug.moveSpeed);
    }

    [Fact]
    public void FourWheelHitsOrOneOnTopKillTheCar()
    {
        CarBeenAttack car = Play.Get<CarBeenAttack>("Car");
        GameControl control = Play.Get<GameControl>("MainCamera");
        Play.Do("1");
        // Three WheelAttack calls leave control.cars at 3 and the fourth drops it to 2; UpAttack
        // later drops it at once from 2 to 1. The stub counts CarExplosion as playing only in the
        // frame Play was called.
        for (int i = 0; i < 3; i++)
        {
            car.WheelAttack();
        }
        Play.Do("1");
        Assert.Equal(3, control.cars.Count);
        car.WheelAttack();
        Play.Do("1");
        Assert.Equal(2, control.cars.Count);
        Assert.False(Play.Find("Life1").activeSelf);
        Assert.NotNull(Play.Find("Explosion"));
        Assert.True(Play.Get<AudioSource>("CarExplosion").isPlaying);
        Assert.Equal(-7, car.transform.position.x);
        Play.Do("30");
        Assert.Null(Play.Find("Explosion"));

        Play.Until(() => car.GetComponent<CarMovement>().goleft, 600, "D");
        Play.Until(() => control.energies.Count == 4, 120);
        Play.Until(() => car.GetComponent<CarMovement>().enabled, 300);
        car.UpAttack();
        Play.Do("1");
        Assert.Single(control.cars);
        Assert.Equal(19, car.transform.position.x);
        Assert.Equal(5, control.energies.Count);
        GameObject dropped = control.energies[4];
        Assert.Equal(19, dropped.transform.position.x, 0);
        Play.Until(() => control.energies.Count == 4, 300);
        Assert.False(car.GetComponent<CarMovement>().enabled);
    }

    [Fact]
    public void ABurstUnderTheCarKillsItAndTheBugWins()
    {
        SteerUnderTheCar();
        Play.Do("1 KeypadEnter");
        Play.Until(() => Play.Get<GameControl>("MainCamera").gameOver, 120);
        Play.Until(() => Play.Find("bugWin") != null, 200);
        Play.Do("1");
        Assert.True(Play.Find("bugWin").activeSelf);
        Assert.False(Play.Find("carWin").activeSelf);
    }
}
