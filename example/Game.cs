/*
 * Builds the playing level in dependency order. The car and bug are made first because the
 * camera's follow and shake scripts and the background scripts are handed those objects.
 * GameControl on the camera collects the energy row, two energy templates, three life icons, the
 * mask and the energy targets at the oil well's x of 19. The settings panel starts hidden, so its
 * buttons can't be clicked while it stays hidden.
 */
using UnityEngine;
using UnityEngine.UI;

// Level 1, the game, as its Unity scene holds it: the road with the factory at its left end and the oil well at its right end, the ground the bug burrows in below.
public static class Game
{
    public static void Build()
    {
        GameObject car = Car();
        GameObject bug = Bug();
        Road();

        GameObject camera = Scene.Make("MainCamera", -0.31f, 1.5f);
        camera.tag = "MainCamera";
        // Make leaves z at 0, so the camera is pulled back to z -10, which keeps the level's z-0
        // objects in front of it.
        camera.transform.localPosition = new Vector3(-0.31f, 1.5f, -10);
        GameControl control = camera.AddComponent<GameControl>();
        Bug_Camera follow = camera.AddComponent<Bug_Camera>();
        follow.car = car;
        follow.upDownRate = 0.3f;
        ScreenShake shake = camera.AddComponent<ScreenShake>();
        shake.cam = camera.AddComponent<Camera>();
        // The bug's Bug_ground can only get the shake here, after Bug() has returned and the
        // camera exists.
        bug.GetComponent<Bug_ground>().screenShake = shake;

        control.track = car;
        control.energyMoveSpeed = 5;
        control.energyFallPlace = new Vector3(19, 0.5f, 0);
        control.energyPlace = Scene.Make("EnergyPlace", 19, 1.8f).transform;
        control.energyPlace2 = Scene.Make("EnergyPlace2", 19, 0.8f).transform;
        control.energyCollectionSound = Scene.Sound("EnergySound", false);
        for (int i = 0; i < 5; i++)
        {
            // Five energies, Energy1 to Energy5, in a row at y 1.5: i 0 gives x 15, and i 4 gives
            // x 19.
            control.energies.Add(Energy("Energy" + (i + 1), 15 + i, 1.5f));
        }
        // Energy makes a live object; Engine.Prefab then takes it and its Energy_circle out of the
        // running level, which leaves a template for Instantiate.
        control.energy1 = Engine.Prefab(Energy("EnergyA", 0, 0));
        control.energy2 = Engine.Prefab(Energy("EnergyB", 0, 0));
        for (int i = 0; i < 3; i++)
        {
            control.cars.Add(Scene.Make("Life" + (i + 1), -8 + i, 4));
        }
        GameObject mask = Scene.Make("Mask", 0, 0);
        Scene.Sprite(mask).color = new Color(0, 0, 0, 1);
        control.gamePlayMask = mask.AddComponent<GamePlayMask>();

        GamePlayUI ui = Scene.Make("GamePlayUI", 0, 0).AddComponent<GamePlayUI>();
        ui.buttom = Scene.Sound("ButtonSound", false);
        // Parent null puts the settings button at the root, so it can be clicked from the start,
        // unlike the buttons under the hidden panel.
        ui.settingbuttom = Scene.Button("ClickOnSetting", ui, null).gameObject;
        ui.setting = Scene.Hidden("Setting");
        Scene.Button("ClickOnBack", ui, ui.setting.transform);
        Scene.Button("ClickReplayGame", control, ui.setting.transform);
        // With toggle true, each click flips this Toggle before the handler runs; the UI script
        // keeps that Toggle.
        ui.SFXToggle = Scene.Button("OnClickSFX", ui, ui.setting.transform, true).toggle;
        ui.musicToggle = Scene.Button("OnClickMusic", ui, ui.setting.transform, true).toggle;
        ui.closeSFX = Scene.Hidden("closeSFX", ui.setting.transform);
        ui.closeMusic = Scene.Hidden("closeMusic", ui.setting.transform);
        Scene.Make("AudioManager", 0, 0).AddComponent<AudioManager>().backMusic = Scene.Sound("BackMusic", true);

        background_movement background = Scene.Make("Background", 0, 2).AddComponent<background_movement>();
        background.bug = bug;
        background.moveRate = 0.2f;
        Scene.Make("HillFront", 0, -1).AddComponent<Hill_frontMovement>().bug = bug;
        Scene.Make("Cloud1", -10, 5).AddComponent<MoveCloud>();
        Scene.Make("Cloud2", 20, 6).AddComponent<MoveCloud>();
        Scene.Make("Gear", -7, 2).AddComponent<GearRound>();
        // The pump stands at x 20, next to the oil well at 19, and animates four frames, pump1 to
        // pump4.
        GameObject pump = Scene.Make("Pump", 20, 1.5f);
        Scene.Sprite(pump);
        DoAnimation pumping = pump.AddComponent<DoAnimation>();
        pumping.explosion = Scene.Sprites("pump", 4);
        pumping.needDestroy = false;
        pumping.needPause = true;
        pumping.minTotaltime = 1;
        pumping.maxTotaltime = 3;
    }

    static GameObject Car()
    {
        GameObject car = Scene.Box("Car", -7, 0.5f, 1.6f, 0.8f, false, "Car");
        car.transform.rotation = Quaternion.Euler(0, 0, 8);
        Scene.Sprite(car);
        // Kinematic, so Physics.Step zeroes its velocity each step and never applies gravity.
        car.AddComponent<Rigidbody>().isKinematic = true;
        CarMovement move = car.AddComponent<CarMovement>();
        move.maxForwardSpeed = 6;
        move.maxBackSpeed = 3;
        move.dashSpeed = 12;
        move.moveRate = 3;
        move.totaltime = 0.5f;
        move.goleft = false;
        move.carTail = Scene.Hidden("CarTail", car.transform);
        // This HUD fill at (-6, 4) starts half full. It is a separate object from DashBar, the
        // blinking child one unit above the car.
        move.dashBar = Scene.Make("CarDashFill", -6, 4).AddComponent<Image>();
        move.dashBar.fillAmount = 0.5f;
        move.carMusic = Scene.Sound("CarMusic", true);
        move.DashBar = Scene.DashBar(car.transform);
        CarBeenAttack attacked = car.AddComponent<CarBeenAttack>();
        attacked.explosion = Scene.Animation("Explosion");
        attacked.carExplosion = Scene.Sound("CarExplosion", false);
        attacked.force = 200;
        car.AddComponent<CarForOil>();
        CarAnimation look = car.AddComponent<CarAnimation>();
        look.carEmpty = Scene.Sprites("carEmpty", 2);
        look.carFull = Scene.Sprites("carFull", 2);
        car.AddComponent<CarCheckBoundry>().rotatSpeed = 40;
        Scene.Box("CarWheelLeft", -0.6f, -0.4f, 0.4f, 0.4f, true, "CarWheel", car.transform);
        Scene.Box("CarWheelRight", 0.6f, -0.4f, 0.4f, 0.4f, true, "CarWheel", car.transform);
        Scene.Box("CarUp", 0, 0.35f, 1.2f, 0.3f, true, "CarUp", car.transform);
        Scene.Box("CarButtom", 0, -0.2f, 1, 0.5f, true, "CarButtom", car.transform);
        return car;
    }

    static GameObject Energy(string name, float x, float y)
    {
        GameObject energy = Scene.Make(name, x, y);
        energy.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        Scene.Sprite(energy);
        Energy_circle circle = energy.AddComponent<Energy_circle>();
        circle.energyLight = energy.AddComponent<Light>();
        circle.maxLightIntensity = 2;
        circle.minLightIntensity = 0.5f;
        circle.speedLightIntensity = 1;
        circle.scaleRate = 0.2f;
        circle.maxScale = 0.6f;
        circle.minScale = 0.4f;
        circle.rotateSpeed = 90;
        return energy;
    }

    static void Road()
    {
        // Road spans x -10 to 22 (centre 6, width 32), with its top at y 0, and it is solid, not a
        // trigger.
        Scene.Box("Road", 6, -0.5f, 32, 1, false, "CarGround");
        Scene.Box("Factory", -7, 0.5f, 2, 2, true, "Factory");
        Scene.Box("OilWell", 19, 0.5f, 2, 2, true, "OilWell");
        Scene.Make("CarRelifePlaceLeft", -7, 0.5f).tag = "CarRelifePlaceLeft";
        Scene.Make("CarRelifePlaceRight", 19, 0.5f).tag = "CarRelifePlaceRight";
        GenerateGift gifts = Scene.Make("Gifts", 0, 0).AddComponent<GenerateGift>();
        gifts.giftpoints = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            gifts.giftpoints[i] = Scene.Make("GiftPoint" + (i + 1), 4 * i, 0.3f);
        }
        // Prefab runs before the sprite and GrowGift are added, and AddComponent registers scripts
        // only for objects still in the level. So GrowGift runs only on clones, never on the
        // template.
        gifts.gift = Engine.Prefab(Scene.Box("Gift", 0, 0, 0.6f, 0.6f, true, "Gift"));
        gifts.gift.transform.localScale = new Vector3(0.1f, 0.1f, 1);
        // Alpha 0 and a tenth of full scale mean a new gift starts invisible and tiny.
        Scene.Sprite(gifts.gift, 0);
        gifts.gift.AddComponent<GrowGift>();
    }

    static GameObject Bug()
    {
        GameObject bug = Scene.Box("Bug", 6, -4, 0.5f, 0.5f, false);
        bug.transform.rotation = Quaternion.Euler(0, 0, -90);
        Bug_Movement move = Scene.Bug(bug);
        move.startMoveSpeed = 3;
        move.maxMoveSpeed = 12;
        move.rotateSpeed = 150;
        move.dashStartSpeedRate = 12;
        move.dashEndSpeedRate = 4;
        move.minX = -9;
        move.maxX = 21;
        move.minY = -8.5f;
        CheckBoundry bounce = bug.AddComponent<CheckBoundry>();
        bounce.bouncing = Scene.Animation("Bounce");
        bounce.rotatSpeed = 10;
        Bug_ground ground = bug.AddComponent<Bug_ground>();
        ground.breakGroundAni = Scene.Animation("BreakGround");
        // 1 << 8 is 256, the mask bit for layer 8. The ground box below is put on layer 8, so a
        // raycast with this mask hits only boxes on that layer.
        ground.downGround = 1 << 8;
        ground.bug_bodys = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Three segments sit at local y -0.45, -0.9 and -1.35 behind the head, and each is a
            // solid 0.4 box.
            ground.bug_bodys[i] = Scene.Box("BugBody" + (i + 1), 0, -0.45f * (i + 1), 0.4f, 0.4f, false, "Untagged", bug.transform);
            ground.bug_bodys[i].AddComponent<Rigidbody>().isKinematic = true;
        }
        ground.bug_bodys[0].AddComponent<BugAttackCar>();
        ground.bug_bodys[1].AddComponent<BugBodyTouchCar>();
        ground.bug_bodys[2].AddComponent<BugBodyChackCar>();

        // The ground trigger spans x -10 to 22 and y -6 to -1, which meets the road's base at y
        // -1.
        Scene.Box("ground", 6, -3.5f, 32, 5, true, "DownGround").layer = 8;
        ground.UnderGrounds = new UnderGround[2];
        // The two underground halves cover x -10.2 to 6.2 and 5.8 to 22.2, overlapping by 0.4
        // around x 6, and both span y -10 to -5.5.
        ground.UnderGrounds[0] = Scene.Box("UnderGround1", -2, -7.75f, 16.4f, 4.5f, true).AddComponent<UnderGround>();
        ground.UnderGrounds[1] = Scene.Box("UnderGround2", 14, -7.75f, 16.4f, 4.5f, true).AddComponent<UnderGround>();
        Scene.Box("HardGround", 18, -3, 6, 2, true, "HardGround");
        Scene.Box("BugUpBoundary", 6, 2.35f, 32, 1, true, "BugUpBoundary");
        Scene.Box("left", -9, 1.3f, 1, 1, true, "UpConer");
        Scene.Box("right", 21, 1.3f, 1, 1, true, "UpConer");
        // The walls are solid: left covers x -11.5 to -9.5, right 21.5 to 23.5, and top y 1.8 to
        // 3.8.
        Scene.Box("WallLeft", -10.5f, 0, 2, 2, false, "boundry");
        Scene.Box("WallRight", 22.5f, 0, 2, 2, false, "boundry");
        Scene.Box("WallTop", 6, 2.8f, 36, 2, false, "boundry");
        return bug;
    }
}
