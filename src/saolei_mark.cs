/*
 * Handles a marker object touching the minefield. Touching a number label finds its cell, and when
 * its flagged neighbours reach the shown number, every unflagged neighbour is opened through
 * RevealFrom, setting the loss flag if one holds a mine. Touching a block toggles its flag:
 * mark_num, the flagged copy, mark_cnt and its UI text change together, and the marker destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class saolei_mark : MonoBehaviour
{
    int i,j;
    TextMesh saolei_textmesh;

    private void OnTriggerEnter(Collider coll)
    {


        if (coll.gameObject.tag == "saolei_text")
        {
            // Linear search over the labels; on a match both loops break with i and j on the cell.
            for (i = 1; i <=100; i++)
            {
                for (j = 1; j <= 100; j++)
                {
                    if (coll.gameObject == saolei_gameobject.text3d_num[i, j])
                    {
                        break;
                    }
                }
                if (j != 101)
                {
                    break;
                }
            }
            int near_mark_cnt = 0;
            int[] dx1 = { -1, 0, 1 };
            int[] dy1 = { -1, 0, 1 };
            for (int i1 = 0; i1 < 3; i1++)
            {
                for (int j1 = 0; j1 < 3; j1++)
                {
                    if (i1 == 1 && j1 == 1)
                        continue;
                   if(saolei_gameobject.mark_num[i + dx1[i1],j + dy1[j1]] ==1 ) 
                    { 
                        near_mark_cnt++;
                    }
                }
            }
            // The label text is read as the cell's mine count; for example a 2 with two flagged
            // neighbours opens the other six.
            if (near_mark_cnt >= int.Parse(saolei_gameobject.text3d_num[i,j].GetComponent<TextMesh>().text))
            {

                for (int i1 = 0; i1 < 3; i1++)
                {
                    for (int j1 = 0; j1 < 3; j1++)
                    {
                        if (i1 == 1 && j1 == 1)
                            continue;
                        if (saolei_gameobject.mark_num[i + dx1[i1], j + dy1[j1]] == 0)
                        {
                            if (saolei_gameobject.mine_num[i+dx1[i1],j+dy1[j1]]!=null)
                            {
                                saolei_gameobject.RevealFrom(i + dx1[i1], j + dy1[j1]);
                                // A mine among the unflagged neighbours means one of the flags is
                                // wrong, so the round is lost.
                                saolei_gameobject.dietext_ui_flag = 1;
                            }
                            else
                            saolei_gameobject.RevealFrom(i+dx1[i1 ], j+dy1[j1]);
                        }
                    }
                }
            }
           



        }
        
        
        if(coll.gameObject.tag == "saolei_block")
        {
            for (i = 1; i <=100; i++)
            {
                for (j = 1; j <= 100; j++)
                {
                    if(coll.gameObject == saolei_gameobject.block_num[i,j])
                    { break; }
                }
                if (j != 101) { break; }
            }
            //没插旗子
            if (saolei_gameobject.mark_num[i,j] == 0)
            {
                // Flagging marks the cell, shows the flagged copy over the block and raises the
                // count shown in the UI.
                saolei_gameobject.mark_num[i , j] = 1;
                saolei_gameobject.block_marknum[i,j].SetActive(true);
                //显示那个物体
                saolei_gameobject.mark_cnt++;
                //显示那个方块上面的旗子的个数
                print(saolei_gameobject.mark_cnt);
                saolei_gameobject.mark_cnt_textui.GetComponent<Text>().text = saolei_gameobject.mark_cnt.ToString();
                //插旗子
                Destroy(this.gameObject);
                //释放玩家后面的旗子
            }

            //插过旗子
            else if (saolei_gameobject.mark_num[i, j] == 1)
            {
                // Unflagging reverses each step, so mark_cnt stays equal to the number of cells
                // with mark_num 1.
                saolei_gameobject.mark_num[i , j] = 0;
                saolei_gameobject.block_marknum[i, j].SetActive(false);
                saolei_gameobject.mark_cnt--;
                saolei_gameobject.mark_cnt_textui.GetComponent<Text>().text = saolei_gameobject.mark_cnt.ToString();
                Destroy(this.gameObject );
            }
        }
    }
}
