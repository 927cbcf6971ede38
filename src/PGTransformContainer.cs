/*
 * Builds a horizontal row of dot items and lays it out. SetContainerSize recreates the dots from
 * the pfItem prefab whenever the count changes. UpdateList then spaces the dots evenly and centres
 * the row on x 0 of the parent. Activate marks one dot by its one-based number.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PGTransformContainer : MonoBehaviour
{
    public static PGTransformContainer inst = null;
    public GameObject pfItem;
    public List<PGDot> Container = new List<PGDot>();
    public Transform ContainerParent;
    public float itemWidth = 0.4f;
    public float itemSpace = 0.1f;
    public Color Color_DotNormal;
    public Color Color_DotActive;

    void Awake()
    {
        inst = this;
    }

    public void SetContainerSize(int size)
    {
        // When the size is unchanged, the existing dots are kept, but the layout is still
        // recomputed.
        if (Container.Count != size)
        {
            Container.PGEach(o => Destroy(o.gameObject));
            Container.Clear();

            for (int j = 0; j < size; j++)
            {
                var item = Instantiate(pfItem);
                item.transform.PGSetParent(ContainerParent);
                item.transform.PGResetPosition();

                // Only the first dot is created at 1.2 times scale.
                if (j == 0)
                    item.transform.localScale = PGVector3.Same(1.2f);

                var dot = item.GetComponent<PGDot>();
                Container.Add(dot);
            }
        }

        UpdateList();
    }

    public void Activate(int i)
    {
        // i counts from 1, so Activate(1) addresses Container[0]; a number past the count does
        // nothing.
        var index = i - 1;
        if (index < Container.Count)
            Container[index].Activate();
    }

    public void UpdateList()
    {
        int count = Container.Count;
        float halfSpace = (itemSpace / 2.0f);
        float halfWidth = (itemWidth / 2.0f);
        float halfPos = 0f;
        // halfPos is the distance from the row centre to the first item, which makes the row
        // symmetric around zero.
        bool isOdd = count % 2 == 1;

        if (isOdd && count > 1)
        {
            // e.g. 3 dots with width 0.4 and space 0.1: diff is 1 and halfPos is 0.5, giving x
            // positions of -0.5, 0 and 0.5.
            var diff = (count - 1) / 2;
            halfPos = (itemSpace + itemWidth) * diff;
        }
        else if (isOdd && count == 1)
        {
            halfPos = 0;
        }
        else if (!isOdd)
        {
            float halfCount = count / 2.0f;
            // e.g. 4 dots with width 0.4 and space 0.1: halfPos = 0.5 * 2 - 0.25 = 0.75, giving x
            // positions of -0.75, -0.25, 0.25 and 0.75.
            halfPos = (itemSpace + itemWidth) * halfCount - (halfSpace + halfWidth);
        }

        float currX = -halfPos;
       
        Container.PGEach(item =>
        {
            item.transform.PGSetLocalPosXY(currX, 0);
            currX += itemSpace + itemWidth;
        });
    }
}
