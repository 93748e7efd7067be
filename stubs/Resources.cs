// Stands in for Unity's Resources: a texture for each PNG in Resources/ beside the program.
using System;
using System.IO;

namespace UnityEngine;

public static class Resources
{
    public static Object Load(string path) =>
        File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
}
