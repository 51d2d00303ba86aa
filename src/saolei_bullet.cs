/*
 * Resolves a projectile hitting the minefield, and holds the game's shared grid state. On an
 * unflagged mine it ends the round: every mine is uncovered, every number shown, the hit mine
 * enlarged and the loss flag set. On a block it clears the visit grid, finds the block's cell and,
 * if unflagged, opens it with RevealFrom and destroys itself. saolei_gameobject keeps every grid
 * as static arrays indexed from 1 to map_x and map_y, read and written by the map builder, the
 * flag marker and this projectile. RevealFrom opens a cell and flood-fills on from cells whose
 * count is 0.
 */
using UnityEngine;

public class saolei_bullet : MonoBehaviour
{
    int i, j;
    // Start is called before the first frame update
    void Start()
    {
  
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "saolei_mine")
        {
            // On a match j stays at most 100 and both loops break with i, j on the cell; with no
            // match both end at 101.
            for (i = 1; i <= 100; i++)
            {
                for (j = 1; j <= 100; j++)
                {
                    if (coll.gameObject == saolei_gameobject.mine_num[i, j])
                    {
                        break;
                    }
                }
                if (j != 101)
                {
                    break;
                }
            }


            // A flagged mine, mark_num 1, takes the hit without causing a loss.
            if (saolei_gameobject.mine_num[i, j] != null && saolei_gameobject.mark_num[i, j] == 0)
            {
                // On a loss, every block covering a mine is removed so all mines become visible, and
                // every cell's number is shown.
                for (int i1 = 1; i1 <= saolei_gameobject.map_x; i1++)
                {
                    for (int j1 = 1; j1 <= saolei_gameobject.map_y; j1++)
                    {
                        if (saolei_gameobject.mine_num[i1, j1] != null)
                        {
                            Destroy(saolei_gameobject.block_num[i1, j1]);
                        }
                        saolei_gameobject.text3d_num[i1, j1].SetActive(true);
                    }
                }
                Transform tr1 = coll.gameObject.GetComponent<Transform>();
                Vector3 sz1 = tr1.localScale;
                // Adding three times the old scale makes the hit mine four times its size.
                tr1.localScale = tr1.localScale + sz1 * 3;
                saolei_gameobject.die_cnt++;
                // The flag makes the map builder show the loss UI and boss, and starts NpcChaserB
                // moving.
                saolei_gameobject.dietext_ui_flag = 1;
            }
        }
        if(coll.gameObject.tag == "saolei_block")
        {
            for (i = 1; i <= 100; i++)
            {
                for (j = 1; j <= 100; j++)
                {
                    // RevealFrom skips any cell whose vis_num is 1, so clearing it lets this
                    // reveal reach cells visited by earlier ones.
                    saolei_gameobject.vis_num[i, j] = 0;
                }

            }
            for (i = 1; i <= 100; i++)
            {
                for (j = 1; j <= 100; j++)
                {
                    if (coll.gameObject == saolei_gameobject.block_num[i, j])
                    {
                        break;
                    }
                }
                if (j != 101)
                {
                    break;
                }
            }
            if (saolei_gameobject.mark_num[i, j] == 0)
            {
                saolei_gameobject.RevealFrom(i, j);
                // The projectile is destroyed only when it opens an unflagged block; on a flagged
                // block or on a mine it stays.
                Destroy(this.gameObject,0);
            }


        }
    }
}

/// <summary>
/// Static fields survive scene reloads, so the builder's Start resets the per-cell grids and
/// counters while die_cnt carries over.
/// </summary>
public class saolei_gameobject
{
    public static GameObject mark_cnt_textui;//ui近似，给create初始化过一次游戏标记的方块数量
    //定义u一种游戏效果，当输了之后显示的ui，当dietext_ui_falg=1时候下面显示一段文字游戏ui
    //当die的值比较高的时候，显示对玩家的一种劝导，给玩家新思维引导游戏
    public static GameObject[,] block_num = new GameObject[105,105];
    public static GameObject[,] block_marknum = new GameObject[105, 105];
    public static GameObject[,] mine_num = new GameObject[105, 105];
    public static GameObject[,] text3d_num = new GameObject[105, 105];
    /// <summary>
    /// cnt_num holds each cell's count of neighbouring mines, and mark_num is 1 for a flagged cell
    /// and 0 otherwise.
    /// </summary>
    public static int[,]cnt_num = new int[110,110];
    public static int[,] mark_num = new int[110, 110];
    public static int dietext_ui_flag = 0; 
    public static int die_cnt=0;
    public static int mine_cnt=0;
    public static int block_cnt=0;
    public static int mark_cnt=0, map_x=30, map_y=15;
    public static double map_mine_createprobability = 0.20f;
    public static int[,] vis_num = new int[105, 105];
    /// <summary>
    /// Example: a cell with count 0 whose neighbours all have count 1 opens all nine cells, then
    /// stops, since nonzero cells open without recursing.
    /// </summary>
    public static void RevealFrom(int i, int j)
    {
        // Off-map cells return at once, which stops the spread at the map edge.
        if (i < 1 || j < 1 || i > map_x || j > map_y)
        {
            return;
        }
        int[] dx1 = { -1, 0, 1 };
        int[] dy1 = { -1, 0, 1 };
        if (vis_num[i, j] != 1 && cnt_num[i, j] == 0) {
            // Marking the cell visited before recursing keeps its neighbours from calling back
            // into it endlessly.
            vis_num[i, j] = 1;
            for (int i1 = 0; i1 < 3; i1++)
            {
                for (int j1 = 0; j1 < 3; j1++)
                {
                    if (i1 == 1 && j1 == 1)
                    continue;
                    if (vis_num[i + dx1[i1], j + dy1[j1]]==0)
                    { 
                        RevealFrom(i + dx1[i1], j+ dy1[j1]);
                    }
                }
            }
            if (block_num[i, j] != null)
            {
                block_cnt++;
                block_num[i, j].GetComponent<MeshRenderer>().enabled = false;
                // The block is hidden now and destroyed half a second later; block_cnt counts
                // blocks opened this round.
                UnityEngine.Object.Destroy(block_num[i, j], 0.5f);
            }
            text3d_num[i, j].SetActive(true);//输出那个数字
            vis_num[i, j] = 1;
        }
        else if (vis_num[i, j] != 1 && cnt_num[i, j] > 0)
        {
            if (block_num[i, j] != null)
            {
                block_cnt++;
                block_num[i, j].GetComponent<MeshRenderer>().enabled = false;
                UnityEngine.Object.Destroy(block_num[i, j], 0.5f);
            }
            text3d_num[i, j].SetActive(true);//输出那个数字
            vis_num[i, j] = 1;
        }
    }//它沿着0搜索
    //vis首先不能访问，cnt等于0的时候扩展，否则输出
}
