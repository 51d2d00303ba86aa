using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity host's part for scene 06, the minesweeper: builds the scene's objects as its
/// scene file would, calls the scripts' messages and delivers the triggers the physics engine
/// would raise.
/// </summary>
public static class Scene06
{
    static GameObject Template(string name, string tag)
    {
        var template = new GameObject(name) { tag = tag };
        template.AddComponent<Collider>();
        return template;
    }

    /// <summary>Builds the scene, then Start and one Update, as Unity would.</summary>
    public static saolei_create Build()
    {
        var create = new GameObject("saolei_create").AddComponent<saolei_create>();
        create.block = Template("block", "saolei_block");
        create.block.AddComponent<MeshRenderer>();
        create.block_mark = new GameObject("block_mark");
        create.mine = Template("mine", "saolei_mine");
        create.text3d = Template("text3d", "saolei_text");
        create.text3d.AddComponent<TextMesh>();
        create.diecnt3dtext = new GameObject("diecnt3dtext");
        create.diecnt3dtext.AddComponent<TextMesh>().text = "";
        create.dietextui = new GameObject("dietextui");
        create.boss = new GameObject("boss");
        create.boss.SetActive(false);
        create.mark_cnt = new GameObject("mark_cnt");
        create.mark_cnt.AddComponent<Text>().text = "0";
        create.gameObject.SendMessage("Start");
        create.gameObject.SendMessage("Update");
        return create;
    }

    // The trigger a cell's object raises on the shot or mark, while that object is still there.
    static void Hit(GameObject shot, GameObject target)
    {
        if (target != null) shot.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
    }

    public static void Shoot(int x, int y)
    {
        var bullet = new GameObject("bullet");
        bullet.AddComponent<saolei_bullet>();
        Hit(bullet, saolei_gameobject.mine_num[x, y]);
        Hit(bullet, saolei_gameobject.block_num[x, y]);
    }

    public static void Mark(int x, int y)
    {
        var mark = new GameObject("mark");
        mark.AddComponent<saolei_mark>();
        if (saolei_gameobject.block_num[x, y] != null) Hit(mark, saolei_gameobject.block_num[x, y]);
        else if (saolei_gameobject.text3d_num[x, y].activeSelf) Hit(mark, saolei_gameobject.text3d_num[x, y]);
    }

    /// <summary>
    /// One frame: time moves past the delayed Destroy, the board updates, and a load of scene 06
    /// asked for in it builds the scene anew (the statics stay, as in Unity).
    /// </summary>
    public static saolei_create Frame(saolei_create create)
    {
        Time.time += 1;
        Application.loadedLevelName = null;
        create.gameObject.SendMessage("Update");
        Input.keysDown.Clear();
        return Application.loadedLevelName == "06" ? Build() : create;
    }

    static char Cell(int x, int y)
    {
        if (saolei_gameobject.block_num[x, y] != null) return saolei_gameobject.mark_num[x, y] == 1 ? 'F' : '#';
        if (saolei_gameobject.mine_num[x, y] != null) return '*';
        string text = saolei_gameobject.text3d_num[x, y].GetComponent<TextMesh>().text;
        return string.IsNullOrEmpty(text) ? '.' : text[0];
    }

    public static void Print(saolei_create create)
    {
        var board = new StringBuilder();
        for (int y = saolei_gameobject.map_y; y >= 1; y--)
        {
            for (int x = 1; x <= saolei_gameobject.map_x; x++) board.Append(Cell(x, y));
            board.AppendLine();
        }
        Console.Write(board);
        Console.WriteLine($"flags: {create.mark_cnt.GetComponent<Text>().text}  {create.diecnt3dtext.GetComponent<TextMesh>().text}");
        if (create.dietextui.activeSelf) Console.WriteLine($"you lost (die_cnt {saolei_gameobject.die_cnt}); r to start again");
    }
}

public static class Program
{
    // Reads one command a line until standard input ends.
    public static void Main()
    {
        var create = Scene06.Build();
        Scene06.Print(create);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int x = 0, y = 0;
            bool cell = words.Length == 3 && int.TryParse(words[1], out x) && int.TryParse(words[2], out y)
                && x >= 1 && y >= 1 && x <= saolei_gameobject.map_x && y <= saolei_gameobject.map_y;
            if (!(cell && (words[0] == "shoot" || words[0] == "mark")) && !(words.Length == 1 && words[0] == "r"))
            {
                Console.WriteLine("usage: shoot X Y | mark X Y | r  (X 1.." + saolei_gameobject.map_x + ", Y 1.." + saolei_gameobject.map_y + ")");
                continue;
            }
            try
            {
                if (words[0] == "r") Input.keysDown.Add(KeyCode.R);
                else if (words[0] == "shoot") Scene06.Shoot(x, y);
                else Scene06.Mark(x, y);
            }
            catch (Exception e)
            {
                // Unity logs an exception thrown by a script's message and the game goes on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            create = Scene06.Frame(create);
            Scene06.Print(create);
        }
    }
}
