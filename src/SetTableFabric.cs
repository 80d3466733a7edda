/*
 * Replaces the material of the object named "Floor" with one of six assigned materials when
 * clicked, and records the chosen cover's name in the "tableCover" preference. The flags are
 * checked in a fixed order (leather, road, water, mesh, beach, wood) and the first one set wins,
 * so one cover is applied per click. If no flag is set, or no "Floor" exists, nothing is changed
 * or saved.
 */
using System;

[Serializable]
public class SetTableFabric : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Only the first true flag in goDoIt's order counts, so setting several on one object gives
    /// leather priority over the rest.
    /// </summary>
    public bool isLeather;
    public bool isWood;
    public bool isWater;
    public bool isBeach;
    public bool isMesh;
    public bool isRoad;
    public UnityEngine.Material tableRoadMaterial;
    public UnityEngine.Material tableSeaMaterial;
    public UnityEngine.Material tableBlackLeather;
    public UnityEngine.Material tableBeachMaterial;
    public UnityEngine.Material tableMeshMaterial;
    public UnityEngine.Material tableWoodMaterial;
    
    public virtual void xMouseDown()
    {
        this.goDoIt();
        UnityEngine.MonoBehaviour.print("what");
    }
    
    public virtual void goDoIt()
    {
        UnityEngine.GameObject lookForFloor = UnityEngine.GameObject.Find("Floor");
        if ((lookForFloor != null))
        {
            if (isLeather)
            {
                // These saved names are what SetTableColor's reset path compares against when
                // choosing a floor colour.
                UnityEngine.PlayerPrefs.SetString("tableCover", "BlackLeather");
                // The whole material is swapped, so a colour set earlier on the floor's previous
                // material does not carry over.
                lookForFloor.renderer.material = tableBlackLeather;
            }
            else
            {
                if (isRoad)
                {
                    UnityEngine.PlayerPrefs.SetString("tableCover", "Road");
                    lookForFloor.renderer.material = tableRoadMaterial;
                }
                else
                {
                    if (isWater)
                    {
                        UnityEngine.PlayerPrefs.SetString("tableCover", "Water");
                        lookForFloor.renderer.material = tableSeaMaterial;
                    }
                    else
                    {
                        if (isMesh)
                        {
                            UnityEngine.PlayerPrefs.SetString("tableCover", "Mesh");
                            lookForFloor.renderer.material = tableMeshMaterial;
                        }
                        else
                        {
                            if (isBeach)
                            {
                                UnityEngine.PlayerPrefs.SetString("tableCover", "Beach");
                                lookForFloor.renderer.material = tableBeachMaterial;
                            }
                            else
                            {
                                if (isWood)
                                {
                                    UnityEngine.PlayerPrefs.SetString("tableCover", "Wood");
                                    lookForFloor.renderer.material = tableWoodMaterial;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
