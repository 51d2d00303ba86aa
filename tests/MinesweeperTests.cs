/*
 * Plays scene 06, the minesweeper, through the Scene06 host: Build, Shoot, Mark and Frame. The
 * tests then read the board from saolei_gameobject's static arrays. Board fixes the mine layout,
 * so flood fill, flags, losing, chording and the R reload can be checked on known cells. The
 * statics outlive each test, so every test starts from Build and resets the flags it relies on.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MinesweeperTests
{
    // Scene 06 with no random mines, then the given ones, with the counts and numbers that
    // saolei_create would give them.
    static saolei_create Board(params (int x, int y)[] mines)
    {
        saolei_gameobject.map_mine_createprobability = 0;
        // Clears a loss left by an earlier test, since Build keeps the statics.
        saolei_gameobject.dietext_ui_flag = 0;
        var create = Scene06.Build();
        foreach (var (x, y) in mines)
        {
            // Mines are placed after Build has already set counts and texts, so the loop below
            // recomputes both.
            saolei_gameobject.mine_num[x, y] = new GameObject("mine") { tag = "saolei_mine" };
            saolei_gameobject.mine_num[x, y].AddComponent<Collider>();
        }
        for (int x = 1; x <= saolei_gameobject.map_x; x++)
            for (int y = 1; y <= saolei_gameobject.map_y; y++)
            {
                // Counts mines among the eight neighbours; m != (x, y) leaves out the cell itself.
                // In the column-6 wall, (5, 7) touches (6, 6), (6, 7) and (6, 8), so its count is
                // 3.
                int count = mines.Count(m => Math.Abs(m.x - x) <= 1 && Math.Abs(m.y - y) <= 1 && m != (x, y));
                saolei_gameobject.cnt_num[x, y] = count;
                bool blank = count == 0 || saolei_gameobject.mine_num[x, y] != null;
                // Mine cells and cells with no adjacent mine carry a null text, as the board Build
                // makes does for a mine at (5, 5).
                saolei_gameobject.text3d_num[x, y].GetComponent<TextMesh>().text = blank ? null : count.ToString();
            }
        return create;
    }

    /// <summary>
    /// A destroyed block compares equal to null, so "covered" means the block is still alive at the
    /// current Time.time.
    /// </summary>
    static bool Covered(int x, int y) => saolei_gameobject.block_num[x, y] != null;

    [Fact]
    public void BoardCountsMinesShowsTheDieUiAndReloadsOnR()
    {
        // Probability 1 puts a mine on every cell, so each count is the number of neighbours: 3 in
        // a corner, 5 on an edge and 8 inside.
        saolei_gameobject.map_mine_createprobability = 1;
        saolei_gameobject.dietext_ui_flag = 0;
        saolei_gameobject.die_cnt = 3;
        var create = Scene06.Build();
        Assert.Equal(3, saolei_gameobject.cnt_num[1, 1]);
        Assert.Equal(5, saolei_gameobject.cnt_num[1, 5]);
        Assert.Equal(8, saolei_gameobject.cnt_num[5, 5]);
        Assert.Null(saolei_gameobject.text3d_num[5, 5].GetComponent<TextMesh>().text);
        Assert.Equal("细心一点，右键可以标记危险区", create.diecnt3dtext.GetComponent<TextMesh>().text);
        Assert.False(create.dietextui.activeSelf || create.boss.activeSelf);

        // Setting the loss flag directly and running a frame must show the die UI and the boss.
        saolei_gameobject.dietext_ui_flag = 1;
        create = Scene06.Frame(create);
        Assert.True(create.dietextui.activeSelf && create.boss.activeSelf);

        // The R key is in keysDown during the next frame, so Update asks for scene "06" and Frame
        // returns a fresh Build. The loss flag comes back as 0.
        Input.keysDown.Add(KeyCode.R);
        Assert.NotSame(create, Scene06.Frame(create));
        Assert.Equal("06", Application.loadedLevelName);
        Assert.Equal(0, saolei_gameobject.dietext_ui_flag);
    }

    [Fact]
    public void ShotFloodsAnEmptyRegionUpToItsNumberedRimAndAFlagStopsIt()
    {
        // A wall of mines in column 6: columns 5 and 7 are the numbered rims.
        var create = Board(Enumerable.Range(1, 15).Select(y => (6, y)).ToArray());
        // Flagging (20, 5) and then shooting it must leave both it and its empty neighbour (21, 5)
        // covered. Frame moves time by 1 so any delayed Destroy would have happened.
        Scene06.Mark(20, 5);
        Scene06.Shoot(20, 5);
        Scene06.Frame(create);
        Assert.True(Covered(20, 5) && Covered(21, 5));

        // The shot at (1, 1) opens columns 1 to 5 and stops at the numbered column 5. The mine
        // wall and everything right of it stay covered.
        Scene06.Shoot(1, 1);
        Scene06.Frame(create);
        for (int x = 1; x <= saolei_gameobject.map_x; x++)
            for (int y = 1; y <= saolei_gameobject.map_y; y++)
                Assert.Equal(x >= 6, Covered(x, y));
        Assert.True(saolei_gameobject.text3d_num[5, 7].activeSelf);
        Assert.Equal("3", saolei_gameobject.text3d_num[5, 7].GetComponent<TextMesh>().text);
    }

    [Fact]
    public void UnflaggedMineLosesAndAFlaggedOneDoesNot()
    {
        saolei_gameobject.die_cnt = 0;
        var create = Board((1, 1), (3, 3), (10, 10));
        // A shot on a flagged mine neither loses nor uncovers it.
        Scene06.Mark(3, 3);
        Scene06.Shoot(3, 3);
        Scene06.Frame(create);
        Assert.Equal(0, saolei_gameobject.dietext_ui_flag);
        Assert.True(Covered(3, 3));

        // An unflagged mine loses. All mine cells open, but (2, 2), a numbered non-mine cell,
        // stays covered. Only the mine that was hit is scaled to 4.
        Scene06.Shoot(10, 10);
        Scene06.Frame(create);
        Assert.Equal(1, saolei_gameobject.die_cnt);
        Assert.Equal(1, saolei_gameobject.dietext_ui_flag);
        Assert.False(Covered(1, 1) || Covered(3, 3) || Covered(10, 10));
        Assert.True(Covered(2, 2));
        Assert.Equal(4f, saolei_gameobject.mine_num[10, 10].transform.localScale.x);
        Assert.Equal(1f, saolei_gameobject.mine_num[1, 1].transform.localScale.x);
    }

    [Fact]
    public void MarkTogglesABlocksFlag()
    {
        var create = Board();
        // Mark on a covered block toggles mark_num, the flag object and the flag counter text; the
        // second Mark undoes the first.
        Scene06.Mark(4, 4);
        Assert.Equal(1, saolei_gameobject.mark_num[4, 4]);
        Assert.True(saolei_gameobject.block_marknum[4, 4].activeSelf);
        Assert.Equal("1", create.mark_cnt.GetComponent<Text>().text);

        Scene06.Mark(4, 4);
        Assert.Equal(0, saolei_gameobject.mark_num[4, 4]);
        Assert.False(saolei_gameobject.block_marknum[4, 4].activeSelf);
        Assert.Equal("0", create.mark_cnt.GetComponent<Text>().text);
    }

    [Fact]
    public void NumberWithAsManyFlagsAroundOpensItsUnflaggedNeighbours()
    {
        // Mines at (1,1) and (1,2): the shown number at (2,1) is 2.
        saolei_create Shown()
        {
            var create = Board((1, 1), (1, 2));
            Scene06.Shoot(2, 1);
            Scene06.Frame(create);
            Scene06.Mark(1, 1);
            return create;
        }
        var create = Shown();
        // Marking the shown 2 with just one adjacent flag opens nothing.
        Scene06.Mark(2, 1);
        Scene06.Frame(create);
        Assert.True(Covered(3, 1) && Covered(2, 2));

        // With both mines flagged, marking the 2 opens its unflagged neighbours and does not lose.
        Scene06.Mark(1, 2);
        Scene06.Mark(2, 1);
        Scene06.Frame(create);
        Assert.False(Covered(3, 1) || Covered(2, 2));
        Assert.Equal(0, saolei_gameobject.dietext_ui_flag);

        // With a wrong flag on (3, 1), marking the 2 opens the real mine at (1, 2). The game is
        // lost and the mines are uncovered.
        create = Shown();
        Scene06.Mark(3, 1);
        Scene06.Mark(2, 1);
        Scene06.Frame(create);
        Assert.False(Covered(1, 2) || Covered(2, 2));
        Assert.Equal(1, saolei_gameobject.dietext_ui_flag);
    }
}
