using System.Collections.Generic;
using UnityEngine;

// The game's texts in the device's language: Russian, else English.
public static class Localization {
    private static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]> {
        { "setting", new[] { "Settings", "Настройки" } },
    };

    public static string getText(string key) {
        return texts[key][Application.systemLanguage == SystemLanguage.Russian ? 1 : 0];
    }
}
