/*
 * Pages a row of content horizontally: goNext and goPrevious change newLevel with wraparound,
 * runGoTellThat sets targetX distanceMultiplier units left of the start for each page, and Update
 * eases the object toward targetX each frame. An optional TextMesh shows the page as
 * "current/total".
 */
using System;

[Serializable]
public class Slider : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3 mouseDownLoc;
    public UnityEngine.Vector3 startLoc;
    public float deltaMod;
    public float floatAmount;
    public int thisLevel;
    public int newLevel;
    public int maxLevel;
    public float distanceMultiplier;
    public float targetX;
    public UnityEngine.TextMesh andWhichPage;
    public float startLocationX;
    public bool shiftsForwardToo;
    
    public Slider()
    {
        deltaMod = 1;
        maxLevel = 8;
        distanceMultiplier = 10;
    }
    
    public virtual void Start()
    {
        // Sets the global time scale to 2, which affects every time-based behaviour in the scene,
        // not just this object.
        UnityEngine.Time.timeScale = 2.0f;
        startLocationX = this.transform.position.x;
        targetX = startLocationX;
        this.updatePage();
    }
    
    public virtual void updatePage()
    {
        if ((andWhichPage != null))
        {
            int shownPage = (newLevel + 1);
            // Shown pages start at 1, so level 0 of 8 reads "1/8".
            andWhichPage.text = shownPage + "/" + maxLevel;
        }
    }
    
    public virtual void runGoTellThat()
    {
        // With distanceMultiplier 10, page 3 sits at startLocationX - 30.
        this.targetX = (this.startLocationX - (this.newLevel * this.distanceMultiplier));
        this.updatePage();
    }
    
    public virtual void Update()
    {
        if ((thisLevel != newLevel) || (UnityEngine.Mathf.Abs((this.transform.position.x - this.targetX)) >= 0.01f))
        {
            UnityEngine.Vector3 tempVector = this.transform.position;
            // Moves a quarter of the remaining gap each frame, so from 10 units away it takes 25
            // frames to get within 0.01.
            tempVector.x = (this.transform.position.x - ((this.transform.position.x - this.targetX) / 4));
            this.transform.position = tempVector;
            // thisLevel catches up once within 0.01 units; moves stop when it has and x is there.
            if ((UnityEngine.Mathf.Abs((this.transform.position.x - this.targetX)) < 0.01f))
            {
                thisLevel = newLevel;
            }
        }
    }
    
    public virtual void goPrevious()
    {
        this.newLevel = (this.newLevel - 1);
        if ((this.newLevel < 0))
        {
            // Going back from the first page wraps to the last, maxLevel - 1.
            this.newLevel = (this.maxLevel - 1);
        }
        this.runGoTellThat();
    }
    
    public virtual void goNext()
    {
        this.newLevel = (this.newLevel + 1);
        if ((this.newLevel >= this.maxLevel))
        {
            this.newLevel = 0;
        }
        this.runGoTellThat();
    }
}
