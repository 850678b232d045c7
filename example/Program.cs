/*
 * Drives the first scene without a player. Main loads "Cover" and builds an inactive Canvas that
 * holds a WidgetManager, the seven UITween panels and a Cover whose toggles, texts and lock images
 * it links by hand. It then activates the canvas, so every component wakes with its links already
 * set. Each Press calls one handler and then Run, which steps the engine 30 frames at 1/60 s and
 * prints the scene, the active panels, the lock states, money, price, toggles, any open dialog and
 * the top widget. Main and Run share the static cover and tweens fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

// The host's part for the first scene: builds what the "Cover" scene holds from the game's own
// classes, runs the loop and presses a few menu buttons, printing what the screen shows after each.
static class Program
{
    static Cover cover;
    /// <summary>
    /// Holds all seven panels, including the hidden ones, so Run can list exactly those whose
    /// GameObject is active.
    /// </summary>
    static readonly List<UITween> tweens = new List<UITween>();

    /// <summary>
    /// Makes a named GameObject under parent and returns the added component. Callers pass the
    /// inactive canvas, so the component's own start-up waits until the canvas is activated.
    /// </summary>
    static T Add<T>(string name, Transform parent) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        return go.AddComponent<T>();
    }

    static void Main()
    {
        // Loaded first, so Run's Application.loadedLevelName reports the Cover scene.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Cover");
        var canvas = new GameObject("Canvas");
        // Stays inactive until every field below is linked, so no component on it starts up with
        // an unset toggle, text or image.
        canvas.SetActive(false);
        Add<WidgetManager>("WidgetManager", canvas.transform);
        foreach (var id in new[] { "Cover", "ShowModeButton", "Setting", "FreeModePanel", "LevelModePanel", "Shopmove", "hasad" })
        {
            var t = Add<UITween>(id, canvas.transform);
            // The id set here is what Find matches below and what Run prints.
            t.id = id;
            tweens.Add(t);
        }
        // Panels the scene keeps hidden until a button opens them.
        foreach (var id in new[] { "Setting", "FreeModePanel", "LevelModePanel", "Shopmove" }) tweens.Find(t => t.id == id).isShown = false;
        cover = Add<Cover>("Cover", canvas.transform);
        cover.music = Add<Toggle>("Music", canvas.transform);
        cover.sound = Add<Toggle>("Sound", canvas.transform);
        // Both toggles are set on before the listeners are added, so this raises no OnSound or
        // OnMusic call; only the later "Sound off" press reaches cover.OnSound.
        cover.music.isOn = cover.sound.isOn = true;
        cover.sound.onValueChanged.AddListener(cover.OnSound);
        cover.music.onValueChanged.AddListener(cover.OnMusic);
        cover.destStar = Add<Text>("destStar", canvas.transform);
        cover.nowStar = Add<Text>("nowStar", canvas.transform);
        cover.destStar2 = Add<Text>("destStar2", canvas.transform);
        cover.nowStar2 = Add<Text>("nowStar2", canvas.transform);
        cover.destStar3 = Add<Text>("destStar3", canvas.transform);
        cover.freeModeFriceText = Add<Text>("freeModePrice", canvas.transform);
        cover.UnlockMoney = Add<Text>("UnlockMoney", canvas.transform);
        // The lock and normal images are bare GameObjects; Run reads only the two lock ones'
        // activeSelf to print locked or unlocked.
        cover.LockFreemodeImage = new GameObject("LockFreemodeImage");
        cover.nomalFreemodeImage = new GameObject("FreemodeImage");
        cover.LockLevelmodeImage = new GameObject("LockLevelmodeImage");
        cover.nomallevelmodeImage = new GameObject("LevelmodeImage");
        canvas.SetActive(true);

        Run(30, "The game starts on the Cover scene");
        Press("Settings", cover.OnSetting);
        Press("Settings again", cover.OnSetting);
        Press("Sound off", () => cover.sound.isOn = false);
        Press("Free mode (locked)", cover.OnFreeMode);
        // The label is built before Press runs the handler, so it shows the coin balance from
        // before this purchase attempt.
        Press("Unlock with 3000 coins, having " + global::Main.Sington().GetUserData().money, cover.OnCashBuy);
        // This finds whichever InfoWindowsCtrl is open at that moment; the press depends on the
        // previous purchase having opened one, otherwise FindObjectOfType gives null and Yes
        // throws.
        Press("Dialog: yes", () => UnityEngine.Object.FindObjectOfType<InfoWindowsCtrl>().Yes());
        Press("Earn 5000 coins", () => global::Main.EarnMoney(5000, true));
        Press("Unlock with 3000 coins, having " + global::Main.Sington().GetUserData().money, cover.OnCashBuy);
        Press("Unlock with real money (the store answers unpaid)", cover.OnRealMoneyBuy);
        Press("Free mode", cover.OnFreeMode);
    }

    static void Press(string button, Action press)
    {
        press();
        Run(30, "Pressed: " + button);
    }

    static void Run(int frames, string title)
    {
        // Thirty steps of 1/60 s give half a second of game time per report.
        for (int i = 0; i < frames; i++) EngineLoop.Step(1f / 60f);
        Console.WriteLine("== " + title);
        Console.WriteLine("   scene: " + Application.loadedLevelName);
        // Unity's overloaded == treats a destroyed Cover as null, so the report stops here once
        // the game has removed it.
        if (cover == null)
        {
            Console.WriteLine("   (the Cover scene is unloaded)");
            return;
        }
        // The t != null test also drops panels the game has destroyed, so listing them does not
        // throw.
        Console.WriteLine("   shown panels: " + string.Join(", ", tweens.Where(t => t != null && t.gameObject.activeSelf).Select(t => t.id)));
        Console.WriteLine("   free mode: " + (cover.LockFreemodeImage.activeSelf ? "locked" : "unlocked") + ", level mode: " + (cover.LockLevelmodeImage.activeSelf ? "locked" : "unlocked"));
        Console.WriteLine("   money: " + global::Main.Sington().GetUserData().money + ", unlock price: " + cover.UnlockMoney.text
            + ", sound: " + (cover.sound.isOn ? "on" : "off") + ", music: " + (cover.music.isOn ? "on" : "off"));
        var dialog = UnityEngine.Object.FindObjectOfType<InfoWindowsCtrl>();
        if (dialog != null) Console.WriteLine("   dialog: " + dialog.message.Replace("\n", " "));
        var widgets = WidgetManager.Instance;
        // Checking nowStackSize first keeps GetTopWidget from being called on an empty stack.
        if (widgets != null && widgets.nowStackSize > 0) Console.WriteLine("   open panel: " + widgets.GetTopWidget().Id);
    }
}
