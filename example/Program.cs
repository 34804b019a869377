// The host's part for the title screen: builds its objects, turns each input line into a press,
// runs the frames and prints what the screen shows.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The scene name set here is what the loop compares with the active scene to tell that a load
// happened.
Engine.Reset("TitleScreen");
string[] names = { "New game", "Load", "Language" };
GameObject[] options = new GameObject[3];
for (int i = 0; i < 3; i++)
{
    options[i] = new GameObject("Option" + (i + 1));
    options[i].AddComponent<SpriteRenderer>();
    options[i].AddComponent<Animator>();
}
// AddComponent sends Awake at once, before the option fields below are set; Start waits for the
// first RunFrame.
TitleScreenScript title = new GameObject("TitleScreen").AddComponent<TitleScreenScript>();
title.OptionOne = options[0];
title.OptionTwo = options[1];
title.OptionThree = options[2];

Engine.RunFrame();
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    string press = line.Trim().ToLowerInvariant();
    // "jump" becomes the button name "Jump"; an empty line gives null and presses nothing.
    string button = press.Length > 0 ? char.ToUpper(press[0]) + press.Substring(1) : null;
    if (press == "up" || press == "down") Input.SetAxis("Vertical", press == "up" ? 1 : -1);
    else if (press == "left" || press == "right") Input.SetAxis("Horizontal", press == "right" ? 1 : -1);
    else if (button != null) Input.SetButton(button, true);
    // Input.EndFrame clears the pressed-this-frame set after each frame, so GetButtonDown is true
    // only in this frame; the release then gets a second frame.
    Engine.RunFrame();
    Input.SetAxis("Vertical", 0);
    Input.SetAxis("Horizontal", 0);
    if (button != null) Input.SetButton(button, false);
    Engine.RunFrame();
    // Up to 600 frames let a running fade, an active object named Fader, finish and make its scene
    // load.
    for (int i = 0; i < 600 && GameObject.Find("Fader"); i++) Engine.RunFrame();
    if (SceneManager.GetActiveScene().name != "TitleScreen")
    {
        Console.WriteLine("> " + press + ": scene load " + SceneManager.GetActiveScene().name);
        return;
    }
    Console.Write("> " + press + ": ");
    Show();
}

void Show()
{
    string shown = "";
    for (int i = 0; i < 3; i++)
        if (options[i].GetComponent<SpriteRenderer>().color == Color.blue) shown = names[i];
    // The stub Animator reports whatever state Play set last.
    bool japanese = options[2].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Lang_Japanese");
    Console.WriteLine("[" + shown + "] language: " + (japanese ? "Japanese" : "English"));
}
