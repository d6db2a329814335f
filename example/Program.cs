// The host's part, as the boot scene and Unity's player would do it: builds the boot scene (a Canvas
// holding the HotFixBehaviour with its label and bar, and the WechatSDKCall object), calls Launcher()
// and runs frames through the engine stand-in until the Login object is active, then the given number
// of frames more (default 60), then quits. Each frame where the label or the bar changes, it prints them.
using System;
using UnityEngine;
using UnityEngine.UI;

int framesAfterLogin = args.Length > 0 ? int.Parse(args[0]) : 60;
const float FrameTime = 1 / 30f;

var canvas = new GameObject("Canvas");
var boot = new GameObject("HotFix");
boot.transform.parent = canvas.transform;
var hotFix = boot.AddComponent<HotFixBehaviour>();
var label = new GameObject("UpdateText");
label.transform.parent = boot.transform;
hotFix.UpdateText = label.AddComponent<Text>();
var bar = new GameObject("loadingImg");
bar.transform.parent = boot.transform;
hotFix.loadingImg = bar.AddComponent<Image>();
new GameObject("WechatSDKCall").AddComponent<WechatSDKCall>();

hotFix.Launcher();
string screen = null;
GameObject login = null;
for (int frame = 1; framesAfterLogin >= 0; frame++)
{
    if (frame > 100000)
    {
        Console.WriteLine("Login never became active");
        return 1;
    }
    EngineHost.Frame(FrameTime);
    var now = string.Format("label \"{0}\"{1}, bar {2:0.00}", hotFix.UpdateText.text, label.activeSelf ? "" : " (hidden)", hotFix.loadingImg.fillAmount);
    if (now != screen)
        Console.WriteLine("frame {0}: {1}", frame, screen = now);
    if (login != null)
        framesAfterLogin--;
    else if ((login = GameObject.Find("Login(Clone)")) != null)
        Console.WriteLine("frame {0}: Login is active", frame);
}
EngineHost.Quit();
return 0;
