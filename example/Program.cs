// The start, in the Unity engine's place: builds the scene, then runs a frame for each line read.
using System;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;

// Sets up a map, a scroll content, an ad button and a back button, and sends each Start. Then each
// input line becomes one frame: its command and numbers set the static Input state or press a
// button, every object gets Update, and the map position and scroll value are printed.
var rotate = new GameObject().AddComponent<LevelsMapRotate>();
rotate.direct = 0.01f;
rotate.maxPositionY = -10;
var content = new GameObject();
content.AddComponent<RectTransform>();
content.AddComponent<ScrollControl>();
var rec = new GameObject().AddComponent<Rec>();
var onBack = new GameObject().AddComponent<back>();
var scene = new[] { rotate.gameObject, content, rec.gameObject, onBack.gameObject };
foreach (var o in scene) o.SendMessage("Start");

for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var command = words.Length > 0 ? words[0] : "";
    // Only mouse, touch and scroll take numbers. A word that does not parse throws, and mouse or
    // scroll with no number fails at ys[0].
    var ys = command is "mouse" or "touch" or "scroll" ? Array.ConvertAll(words[1..], float.Parse) : new float[0];
    // mouseDown is true only on the first mouse line after a line of another kind. Later mouse
    // lines count as a held drag.
    Input.mouseDown = command == "mouse" && !Input.mouseHeld;
    Input.mouseHeld = command == "mouse";
    if (Input.mouseHeld) Input.mousePosition = new Vector3(0, ys[0], 0);
    // touchCount still reads the previous frame's touches here, so fingers begin when that frame
    // had none and move otherwise.
    Input.touches = command == "touch" ? Array.ConvertAll(ys, y => new Touch
        { phase = Input.touchCount == 0 ? TouchPhase.Began : TouchPhase.Moved, position = new Vector3(0, y, 0) }) : new Touch[0];
    if (command is "hide" or "show") rotate.gameObject.SetActive(command == "show");
    if (command == "scroll") ScrollControl.instance.SetAnchoredY(ys[0]);
    if (command == "ad") rec.ShowAds();
    if (command == "back") onBack.OnBack();
    foreach (var o in scene) o.SendMessage("Update");
    var p = rotate.transform.position;
    Console.WriteLine($"map ({p.x:F2}, {p.y:F2}, {p.z:F2}) scroll {ScrollControl.instance.yPosition}");
}
