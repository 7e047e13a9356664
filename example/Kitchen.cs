// Does the Unity editor's part: loads the kitchen, then plays it from typed lines.
using System;
using UnityEngine;

public static class Kitchen
{
    public static void Main()
    {
        // The chef goes into the scene first, so the boxes added below sit at scene indices 1 to
        // 5, which the next lines rely on.
        var chef = new GameObject("Chef", typeof(Rigidbody2D), typeof(Animator), typeof(PlayerController));
        Engine.scene = new() { chef };
        var names = new[] { "Ovo", "Leite", "Farinha", "Chocolate", "Cereja" };
        for (int i = 0; i < 5; i++)
        {
            Engine.scene.Add(new GameObject("Caixa " + names[i]));
            // Box i is placed at x = 2i, y = 1.5; for example, Leite (i = 1) sits at (2, 1.5) and
            // Cereja (i = 4) at (8, 1.5).
            Engine.scene[i + 1].transform.position = new Vector3(2 * i, 1.5f, 0);
            // Reflection sets the PlayerController field named by the lowercased ingredient, such
            // as "ovo", to a new object carrying Objects. These objects are not added to the
            // scene, so only copies put into it are printed.
            typeof(PlayerController).GetField(names[i].ToLower()).SetValue(chef.GetComponent<PlayerController>(), new GameObject(names[i], typeof(Objects)));
        }

        for (string line; (line = Console.ReadLine()) != null;)
        {
            // A "space" line becomes axes 0 0 for one frame with Space pressed. Any other line is
            // "horizontal vertical [frames]"; for example, "1 0 50" holds Horizontal at 1 for 50
            // frames.
            var words = (line == "space" ? "0 0" : line).Split(' ');
            Input.axes["Horizontal"] = float.Parse(words[0]);
            Input.axes["Vertical"] = float.Parse(words[1]);
            // Engine.Frame clears keysDown at the end of a frame, so the press is seen in the
            // first frame only.
            if (line == "space") Input.keysDown.Add(KeyCode.Space);
            for (int frames = words.Length > 2 ? int.Parse(words[2]) : 1; frames > 0; frames--)
            {
                Engine.Frame();
            }

            var look = chef.GetComponent<Animator>().floats;
            Console.WriteLine($"Chef {chef.transform.position.x:F2} {chef.transform.position.y:F2} {look["Look X"]} {look["Look Y"]} {look["Speed"]}");
            // Only objects with an Objects component are listed, so the chef and the boxes are
            // skipped.
            foreach (var o in Engine.scene)
            {
                if (o.GetComponent<Objects>() != null) Console.WriteLine($"{o.name} {o.transform.position.x:F2} {o.transform.position.y:F2}");
            }
        }
    }
}
