/*
 * Builds the minefield when the scene starts and watches the loss flag every frame. Start resets
 * the shared counters and grids, then for each cell clones a block, a hidden flagged block, a
 * number label and, by chance, a mine. A second pass counts neighbouring mines into cnt_num and
 * sets each label's text and colour before hiding it. Start also picks an encouragement line from
 * the death count kept across reloads, then removes the templates. Update shows the loss UI and
 * boss while the flag is set, and the R key clears the flag and reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class saolei_create : MonoBehaviour
{//创建地图
    public GameObject dietextui;//游戏眼里的ui，当玩家输了会显示
    public GameObject diecnt3dtext;//显示玩家还能坚持的次数
    public GameObject block;//正常地图块
    public GameObject block_mark;//插了一颗竹子的地图块
    public GameObject mine;//地雷
    public GameObject text3d;//在地图块上方输出数字
    public GameObject boss;//在玩游戏的时候检测输赢的时候，出现一个很诡异的人，
    private TextMesh saolei_textmesh;//数字文字块的内容
    private TextMesh saolei_diecnt2;//“你还能坚持”的文字内容
    public GameObject mark_cnt;//插了旗子的棋盘的数量ui
    Text q1;//更改ui标记的数量
    public int map_x = 40, map_y = 20;//图的大小
    public double map_mine_createprobability=0.2;//选择是不是要在这个地图块上面创建一个地雷
    int[] dx = { -1, 0, 1 };//方面dfs
    int[] dy = { -1, 0, 1 };
    int[,] vis_num = new int[105, 105];//vis是否访问过
    // Start is called before the first frame update
    void Start()
    {
        saolei_gameobject.mark_cnt_textui = mark_cnt;//初始化mark
        saolei_gameobject.mark_cnt = 0;
        saolei_gameobject.block_cnt= 0;//初始化为0
        saolei_gameobject.mine_cnt = 0;
        // Grid size and mine chance come from the shared static values, overriding the inspector
        // values.
        map_x = saolei_gameobject.map_x;
        map_y = saolei_gameobject.map_y;//赋值
        map_mine_createprobability = saolei_gameobject.map_mine_createprobability;
        Vector3 p1 = block.GetComponent<Transform>().position;//地图块的position值
        for (int i = 1; i <= map_x; i++)
        { 
            for (int j = 1; j <= map_y; j++)
            {
                // Only cells 1..map_x by 1..map_y are cleared; mine_num is never filled outside
                // that range here, so neighbour counts treat the surrounding ring as empty.
                saolei_gameobject.cnt_num[i,j] = 0;
                saolei_gameobject.mark_num[i, j] = 0;
                saolei_gameobject.mine_num[i, j] = null;//地雷方块为空，用这个来实现在地图的外面再添加一层地图
            }
        }
        for (int i = 1; i <= map_x; i++)
        {
            for (int j = 1; j <= map_y; j++)
            {
                //块创建
                Vector3 p2 = new Vector3(i * 3.2f - 3, j * 3.2f, 0);
                // Cell (i, j) sits at x = 3.2i - 3, y = 3.2j, so cell (1,1) is at (0.2, 3.2, 0)
                // and neighbours lie 3.2 apart; the flagged copy starts inactive.
                saolei_gameobject.block_marknum[i, j] = Instantiate(block_mark, p2, Quaternion.identity);
                saolei_gameobject.block_marknum[i, j].SetActive(false);
                saolei_gameobject.block_num[i, j] = Instantiate(block, p2, Quaternion.identity);
                // Random.Range(0,100) yields 0..99, so a chance of 0.2 places a mine on rolls
                // under 20, 20 percent of cells.
                if (UnityEngine.Random.Range(0, 100) < map_mine_createprobability * 100)
                {
                    saolei_gameobject.mine_num[i, j] = Instantiate(mine, p2, Quaternion.identity);
                    saolei_gameobject.mine_cnt++;
                }

                //文字创建
                Vector3 p3 = new Vector3(i * 3.2f - 3 - 0.43f, j * 3.2f + 0.69f, 0);
                saolei_gameobject.text3d_num[i, j] = Instantiate(text3d,p3,Quaternion.identity);

            }

        }
        for (int i = 1; i <= map_x; i++)
        {//每个位置上面的提示数字
            for (int j = 1; j <= map_y; j++)
            {
                // Counting runs in its own pass because it needs every mine already placed.
                int cnt = saolei_cnt(saolei_gameobject.mine_num, i, j);
                saolei_gameobject.cnt_num[i, j] = cnt;
                saolei_textmesh = saolei_gameobject.text3d_num[i, j].GetComponent<TextMesh>();//拿到那个文字组件
                // The colour grows with the count; for example 2 gives about (0.47, 0.47, 0.24).
                Color color1=new Color (cnt*60/255f,cnt*60/255f, cnt*30/255f,1);//定义一个rgb颜色用于定义数字的颜色以示区分
                if (saolei_gameobject.mine_num[i, j] != null)
                {//显示文字块上显示的内容
                    // Mine cells get no text, and non-mine cells with count 0 keep the template's
                    // text.
                    saolei_textmesh.text = null;
                }
                else
                {
                    if (cnt != 0)
                    {
                        saolei_textmesh.text = cnt.ToString();
                    }
                    
                }

                saolei_textmesh.color = color1;
                // Labels start hidden until a reveal or a loss shows them.
                saolei_gameobject.text3d_num[i,j].SetActive(false);
            }

        }
        //给玩家鼓励的值的渲染
        saolei_diecnt2 = diecnt3dtext.GetComponent<TextMesh>();
        // The highest threshold die_cnt passes picks the line; at 0 none is set.
        if (saolei_gameobject.die_cnt > 1000) { saolei_diecnt2.text = "你的思维和努力可以让你的这一辈子很成功~"; }
        else if (saolei_gameobject.die_cnt > 100) { saolei_diecnt2.text = "答案在天上~"; }
        else if (saolei_gameobject.die_cnt > 25) { saolei_diecnt2.text = "你这个傻x，已经死了"+ saolei_gameobject.die_cnt+"次了     快点放弃了吧"; }
        else if(saolei_gameobject.die_cnt>20) { saolei_diecnt2.text = "算了算了，关了吧，别玩了，你不ok"; }
        else if(saolei_gameobject.die_cnt>14) { saolei_diecnt2.text = "还能坚持吗？"; }
        else if (saolei_gameobject.die_cnt > 10) { saolei_diecnt2.text = "这个是益智游戏"; }
        else if (saolei_gameobject.die_cnt > 8) { saolei_diecnt2.text = "我来偷偷告诉你出雷的概率是"+map_mine_createprobability; }
        else if (saolei_gameobject.die_cnt > 6) { saolei_diecnt2.text = "人生在世哪能赢的那么简单"; }
        else if(saolei_gameobject.die_cnt>4) { saolei_diecnt2.text = "没关系没关系，正常，运气问题运气问题"; }
        else if (saolei_gameobject.die_cnt > 2) { saolei_diecnt2.text = "细心一点，右键可以标记危险区"; }
        else if (saolei_gameobject.die_cnt > 0) { saolei_diecnt2.text = "是不是没操作好，注意可以控制WASD移动"; }
        //initial into scene
        Destroy(mine, 0);
        // The scene templates are destroyed once cloned; the flagged-block template is left in
        // place.
        Destroy(block, 0);
        Destroy(text3d, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (saolei_gameobject.dietext_ui_flag == 1)
        {//die_falg
            // The boss is shown on a loss but is not hidden here when the flag clears.
            boss.SetActive(true);
            dietextui.SetActive(true);
        }
        else 
        {
            dietextui.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.R))
        {//用键盘r 全图重塑
            saolei_gameobject.block_cnt = 0;
            saolei_gameobject.dietext_ui_flag = 0;
            // die_cnt is left as is; after the reload, Start resets mark_cnt, block_cnt and
            // mine_cnt.
            Application.LoadLevel("06");
        }
    }
    /// <summary>
    /// Counts mines among the eight neighbours of (i, j), reading i-1..i+1 and j-1..j+1, so edge
    /// cells also read the empty ring.
    /// </summary>
    int saolei_cnt(GameObject[,] mine_num, int i, int j)
    {//计算指定范围里面地雷的个数
        int cnt = 0;
        for (int i1 = 0; i1 < 3; i1++)
        {
            for (int j1 = 0; j1 < 3; j1++)
            {
                if (i1 == 1 && j1 == 1)
                    continue;

                if (mine_num[i + dx[i1], j + dy[j1]] != null)
                {
                    cnt++;
                }
            }
        }
        return cnt;
    }
}
