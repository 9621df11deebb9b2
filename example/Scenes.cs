// The scene table: what Unity's scene files hold. Per scene, the objects the scripts look up by
// name, with their components, the clips of their AudioClip fields (each named after its field)
// and the methods each button runs.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// What a Button's On Click list holds in the scene file: the methods a press runs.
public class OnClick : Component
{
    /// <summary>
    /// A chain built up by Scenes.Press; Program.Press invokes it as one call.
    /// </summary>
    public Action run;
}

public static class Scenes
{
    /// <summary>
    /// Host.Load calls a builder only after it has removed the old scene's objects and set the
    /// active scene, so every object the builder makes belongs to the new scene.
    /// </summary>
    public static void Register()
    {
        Host.Scenes["01_Start"] = () => Start<DataProcessor_01_Start>();
        Host.Scenes["02_Menu"] = Menu;
        Host.Scenes["03_Credit"] = () => Credit<Credit_Bgm_Fader, DIG01_ReturnHomeButton>();
        // The End button first runs the method that opens the next chapter's button and then the
        // fade method; the trial chapters below run only their fade method.
        Host.Scenes["11_EventFormat"] = () => Chapter<Event1_Processor>("OpenButton2", "FadeOutAndGoMenu_1");
        Host.Scenes["12_EventFormat"] = () => Chapter<Event2_Processor>("OpenButton3", "FadeOutAndGoMenu_2");
        Host.Scenes["13_EventFormat"] = () => Chapter<Event3_Processor>("OpenButton4", "FadeOutAndGoMenu_3");
        Host.Scenes["14_EventFormat"] = () => Chapter<Event4_Processor>("OpenButton5", "FadeOutAndGoMenu_4");
        Host.Scenes["15_EventFormat"] = () => Chapter<Event5_Processor>("OpenButton6", "FadeOutAndGoMenu_5");
        Host.Scenes["16_EventFormat"] = () => Chapter<Event6_Processor>("OpenButton7", "FadeOutAndGoMenu_6");
        Host.Scenes["17_EventFormat"] = () => Chapter<Event7_Processor>("OpenButton8", "FadeOutAndGoMenu_7");
        Host.Scenes["z01_Start"] = () => Start<Taikenban_Start>();
        Host.Scenes["z02_Menu"] = TrialMenu;
        Host.Scenes["z03_Credit"] = () => Credit<Credit_BGM_2, zReturnButton>();
        Host.Scenes["z13_EventFormat"] = () => Chapter<zEvent3_Proc>("zFadeOutAndGoMenu_3");
        Host.Scenes["z14_EventFormat"] = () => Chapter<zEvent4_Proc>("zFadeOutAndGoMenu_4");
        Host.Scenes["z2_HanbaiPage"] = () =>
        {
            // The two store buttons get no AudioSource, but the return button does.
            Press(Script<DLsite_Btn>(Button("DLsiteButton"), false), "OnClick_DLsite");
            Press(Script<Dmm_Btn>(Button("DmmButton"), false), "Onclick_Dmm");
            Press(Script<zReturnButton>(Button("ReturnButton"), true), "OnReturnHome");
        };
    }

    /// <summary>
    /// The Image on PushStartImage starts white and opaque, because the stub's Color default has
    /// alpha 1.
    /// </summary>
    static void Start<T>() where T : MonoBehaviour, new()
    {
        Make("Canvas");
        Make("PushStartImage").AddComponent<Image>();
        Script<T>(Make("StartManager"), true);
    }

    static void Menu()
    {
        // The menus start under an opaque black FadeImage, while chapters start with it at alpha
        // 0.
        Fade(1f);
        // Every filter is active when it is created, and while any one is active, Program.Press
        // reaches no scene button.
        Filters("OpenMessage", "B1", "B2", "B3", "B4", "B5", "B6", "B7", "Credit", "Initialize");
        Story<DIG01_ButtonController>(1);
        Story<DIG01_ButtonController_2>(2);
        Story<DIG01_ButtonController_3>(3);
        Story<DIG01_ButtonController_4>(4);
        Story<DIG01_ButtonController_5>(5);
        Story<DIG01_ButtonController_6>(6);
        Story<DIG01_ButtonController_7>(7);
        // These are the Text_B1 to Text_B7 labels, whose text alpha the look command reports.
        for (var n = 1; n <= 7; n++) Make("Text_B" + n).AddComponent<Text>();
        Press(Script<DIG01_CreditButton>(Button("CreditButton"), true), "OnClickCredit");
        Press(Script<InitializeButton>(Button("InitializeButton"), true), "OnInitializeButton");
        SizeButtons();
        // Start calls go through objects in creation order, so the button scripts start before
        // MenuBgm, and MenuBgm starts before the menu manager.
        Script<MenuBgm>(Make("BGM_Menu"), true);
        Script<Menu_DataProcessor>(Make("MenuManager"), true);
    }

    static void TrialMenu()
    {
        Fade(1f);
        Filters("OpenMessage", "B3", "B4", "BH", "Credit");
        Story<zButtonContr_3>(3);
        Story<zButtonContr_4>(4);
        Press(Script<zButton_Contro_Hanbai>(Button("HanbaiButton"), true), "OnClickHanbai");
        Press(Script<zCreateButton>(Button("CreditButton"), true), "OnClickCredit");
        SizeButtons();
        Script<MenuBgm>(Make("BGM_Menu"), true);
        Script<zMenu_DataProc>(Make("MenuManager"), true);
    }

    static void Filters(params string[] names)
    {
        foreach (var name in names) Make("UIFilter_" + name);
    }

    /// <summary>
    /// For n = 3 this builds button "B3" with an Image, and a press on it runs OnClickStory_3.
    /// </summary>
    static void Story<T>(int n) where T : MonoBehaviour, new()
    {
        var button = Button("B" + n);
        button.AddComponent<Image>();
        Press(Script<T>(button, true), "OnClickStory_" + n);
    }

    static void SizeButtons()
    {
        // A single DisplaySizeButton script, placed on DisplaySize together with its AudioSource,
        // serves four separate buttons: a press on "FullSize" runs OnFullSizeButton, and the other
        // buttons work the same way.
        var size = Script<DisplaySizeButton>(Make("DisplaySize"), true);
        foreach (var name in new[] { "FullSize", "BigSize", "SmallSize", "MinimamSize" })
            Press(size, "On" + name + "Button", Button(name));
    }

    static void Credit<TMusic, TReturn>() where TMusic : MonoBehaviour, new() where TReturn : MonoBehaviour, new()
    {
        Script<TMusic>(Make("BGM"), true);
        Press(Script<TReturn>(Button("ReturnButton"), true), "OnReturnHome");
    }

    // The End button runs the methods in order.
    static void Chapter<T>(params string[] endMethods) where T : MonoBehaviour, new()
    {
        Fade(0f);
        var manager = Script<T>(Make("EventManager"), false);
        var end = Button("End");
        foreach (var method in endMethods) Press(manager, method, end);
    }

    /// <summary>
    /// The GameObject constructor registers the new object with Host, so it is live as soon as it
    /// is made.
    /// </summary>
    static GameObject Make(string name) => new GameObject { name = name };

    static GameObject Button(string name)
    {
        var go = Make(name);
        go.AddComponent<Button>();
        return go;
    }

    /// <summary>
    /// The fade cover is black, and only its alpha changes between scenes.
    /// </summary>
    static void Fade(float alpha) => Make("FadeImage").AddComponent<Image>().color = new Color(0f, 0f, 0f, alpha);

    // Adds the script, an AudioSource beside it where asked, and a clip for each AudioClip field.
    static T Script<T>(GameObject go, bool withAudio) where T : MonoBehaviour, new()
    {
        if (withAudio) go.AddComponent<AudioSource>();
        var script = go.AddComponent<T>();
        // GetFields with no flags returns only public fields, so only public AudioClip fields get
        // a clip; each clip is named after its field, so "sound: CreditButtonSound" names the
        // field that was played.
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            field.SetValue(script, new AudioClip { name = field.Name });
        return script;
    }

    // A press on the button runs the named method of the script, after the methods it ran before.
    static void Press(MonoBehaviour script, string method, GameObject button = null)
    {
        button = button ?? script.gameObject;
        // An existing OnClick is reused, so that repeated Press calls on the same button build one
        // chain.
        var onClick = button.GetComponent<OnClick>() ?? button.AddComponent<OnClick>();
        // The earlier chain is captured here and runs first, so the End button's methods run in
        // the order they were passed.
        var before = onClick.run;
        onClick.run = () =>
        {
            before?.Invoke();
            // Reflection wraps a method's exception in TargetInvocationException, and Host.Run
            // unwraps it before printing.
            script.GetType().GetMethod(method).Invoke(script, null);
        };
    }
}
