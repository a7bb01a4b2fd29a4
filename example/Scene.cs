// The engine's part, done here as a console program: builds the scene, wakes and starts the scripts,
// turns each typed line into the click or call it names and prints the screen as one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

public static class Scene
{
    public static void Main()
    {
        UIManager ui = Load();
        Console.WriteLine(Screen(ui));
        string line;
        // Reading stops when input ends and ReadLine gives null. A line that is not a known
        // command, or whose number fails to parse, changes nothing, but the screen is still
        // printed again.
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "start")
                ui.startClicked();
            else if (line == "restart")
                ui.restartClicked();
            else if (line == "gameover")
                ui.gameOver();
            else if (line == "hidetimer")
                ui.hideGameOverTimerText();
            else if (line.StartsWith("progress ") && int.TryParse(line.Substring(9), out int count))
                ui.updateProgress(count);
            else if (line.StartsWith("timer ") && float.TryParse(line.Substring(6), out float seconds))
                ui.updateGameOverTimerText(seconds);
            Console.WriteLine(Screen(ui));
        }
    }

    public static UIManager Load()
    {
        var ui = new UIManager();
        // Every public instance field of UIManager gets a new object of its own type, so the
        // panels, texts, images and transform exist before any script method reads them.
        foreach (FieldInfo field in typeof(UIManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
            field.SetValue(ui, Activator.CreateInstance(field.FieldType));
        var scripts = new object[] { ui, new GameManager() };
        // Every script's Awake runs before any Start, so GameManager.instance is already set when
        // Start runs. A script without the method gets null from GetMethod and is skipped.
        foreach (string step in new[] { "Awake", "Start" })
            foreach (object script in scripts)
                script.GetType().GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null);
        return ui;
    }

    public static string Screen(UIManager ui)
    {
        var parts = new List<string>();
        if (ui.mainMenuPanel.activeSelf)
            parts.Add("menu " + ui.levelText.text + " " + ui.bestScoreText.text);
        if (ui.inGamePanel.activeSelf)
        {
            var images = new[] { ui.progressImage_1, ui.progressImage_2, ui.progressImage_3,
                ui.progressImage_4, ui.progressImage_5, ui.progressImage_6 };
            // The six images become one character each, in order. With only the first three active
            // this gives "###---".
            string bar = string.Concat(images.Select(image => image.gameObject.activeSelf ? '#' : '-'));
            parts.Add("game score " + ui.scoreText.text + " " + ui.levelStartText.text + " " + bar + " "
                + ui.levelEndText.text + " timer " + ui.gameOverTimerText.text);
        }
        if (ui.endGamePanel.activeSelf)
            parts.Add("end");
        // The cannon part is always added, whichever panels are shown, so even an empty screen
        // prints "cannon" and y.
        parts.Add("cannon " + ui.cannonTransform.position.y);
        return string.Join(" | ", parts);
    }
}
