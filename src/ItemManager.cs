/*
 * Spawns item prefabs from Resources at the battle's spawn height. When no position is given, x is
 * random within the spawn width and z is the start of the spawn range.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
    float spawnY;
    int totalItems = 25;

    public GameObject SpawnItem(int itemId, float posX = -1, float posZ = -1)
    {
        float posY = BattleManager.battleManager.GetSpawnHeight();
        // -1 means "not given", so a caller cannot place an item at exactly x = -1 or z = -1.
        if (posX == -1)
        {
            posX = Random.Range(BattleManager.battleManager.GetSpawnWidth()[0], BattleManager.battleManager.GetSpawnWidth()[1]);
        }
        if (posZ == -1)
        {
            posZ = BattleManager.battleManager.GetSpawnStartEnd()[0];
        }
        if (itemId == -1)
        {
            return null;
        }
        // itemId indexes itemData directly, so it must be a valid index into that array.
        GameObject item = (GameObject)Instantiate(Resources.Load(BattleManager.battleManager.itemData.itemData[itemId].prefabPath), new Vector3(posX, posY, posZ), new Quaternion(0, 0, 0, 0));
        return item;
    }

    public int GetTotalItems()
    {
        return totalItems;
    }
}
