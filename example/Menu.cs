/*
 * Builds the menu around one UIBegin that holds every panel and the shared button sound. Only
 * Options starts visible; SoundOptions, Credits and Tutorial start hidden, so their buttons stay
 * unclickable until shown.
 */
using UnityEngine;
using UnityEngine.UI;

// Level 0, the menu, as its Unity scene holds it.
public static class Menu
{
    public static void Build()
    {
        UIBegin menu = Scene.Make("Menu", 0, 0).AddComponent<UIBegin>();
        menu.image = Scene.Hidden("Fade").AddComponent<Image>();
        // Black with alpha 0, so the Fade image starts fully transparent; its object also starts
        // hidden.
        menu.image.color = new Color(0, 0, 0, 0);
        menu.buttom = Scene.Sound("ButtonSound", false);
        menu.backSound = Scene.Sound("BackMusic", true);

        menu.options = Scene.Make("Options", 0, 0);
        Scene.Button("ClickOnStart", menu, menu.options.transform);
        Scene.Button("ClickOnOption", menu, menu.options.transform);
        Scene.Button("ClickOnCredits", menu, menu.options.transform);
        Scene.Button("ClickExitGame", menu, menu.options.transform);

        menu.soundOptions = Scene.Hidden("SoundOptions");
        menu.SFXToggle = Scene.Button("OnClickSFX", menu, menu.soundOptions.transform, true).toggle;
        menu.musicToggle = Scene.Button("OnClickMusic", menu, menu.soundOptions.transform, true).toggle;
        menu.closeSFX = Scene.Hidden("closeSFX", menu.soundOptions.transform);
        menu.closeMusic = Scene.Hidden("closeMusic", menu.soundOptions.transform);
        Scene.Button("OnClickBackOptions", menu, menu.soundOptions.transform);

        menu.credits = Scene.Hidden("Credits");
        Scene.Button("OnClickBackCredits", menu, menu.credits.transform);

        menu.toturial = Scene.Hidden("Tutorial");
        // AddComponent swaps the object's Transform for this RectTransform, which is then scaled
        // to 0.05.
        menu.toturial.AddComponent<RectTransform>().localScale = new Vector3(0.05f, 0.05f, 0.05f);
        ControlTutorial tutorial = menu.toturial.AddComponent<ControlTutorial>();
        // Three pages, tutorial1 to tutorial3; the page Image starts on the first.
        tutorial.tutorials = Scene.Sprites("tutorial", 3);
        tutorial.buttom = menu.buttom;
        menu.toturial.AddComponent<Image>().sprite = tutorial.tutorials[0];
        Scene.Button("NextPage", tutorial, menu.toturial.transform);
        Scene.Button("PriviersPage", tutorial, menu.toturial.transform);
        Scene.Button("ClickPlayGame", menu, menu.toturial.transform);

        GameObject bug = Scene.Make("MenuBug", -3, -2);
        Bug_Movement crawl = Scene.Bug(bug);
        crawl.useForUI = true;
        crawl.startMoveSpeed = 1;
        crawl.maxMoveSpeed = 3;
        crawl.rotateSpeed = 90;
        crawl.dashStartSpeedRate = 4;
        crawl.dashEndSpeedRate = 2;
        // The check script goes on the bug itself rather than on a body segment, and is flagged
        // for UI like the movement.
        bug.AddComponent<BugBodyChackCar>().useForUI = true;
    }
}
