/*
 * Holds seventeen scripted dialog entries. Each DialogDef has a character icon, one or more
 * strings in dialog, a reverse flag and an optional nextDialog index. The constructor creates
 * every slot, then fills entries by fixed index. Chains form through nextDialog: 0 leads to 6 then
 * 7, 9 to 10 to 11, and 4 to 12. The other filled entries stand alone.
 */
using UnityEngine;

public class DialogData
{
	/// <summary>
	/// Indices are fixed positions, not the order in which lines appear. Chain links and any lookup
	/// by number depend on these exact values, and nextDialog must stay below 17.
	/// </summary>
	public DialogDef[] dialogData = new DialogDef[17];
	public DialogData()
	{
		// Creating all 17 slots first means every index from 0 to 16 yields an object, including
		// any not configured below.
		for (int i = 0; i < dialogData.Length; i++)
		{
			dialogData[i] = new DialogDef();
		}
		
		// Boss introduction


		dialogData[0].spriteIcon = cConstants.CHARICONBOSS;
		dialogData[0].dialog = new string[] { "Hey you must be the new guy, employee number..." };
		dialogData[0].reverse = true;
		dialogData[0].nextDialog = 6;


		// In this table reverse is set on every entry except the three using CHARICONGUY (6, 10
		// and 12), so the flag tracks the speaker icon.
		dialogData[6].spriteIcon = cConstants.CHARICONGUY;
		dialogData[6].dialog = new string[] { "I've been with Star Defense Force Inc. for 17 years sir, my name is..." };
		dialogData[6].nextDialog = 7;
		
		dialogData[7].spriteIcon = cConstants.CHARICONBOSS;
		dialogData[7].dialog = new string[] { "Anywho, the last guy didn't quite have the chops for this fine piece of turret. Let's hope you do better, guy." };
		dialogData[7].reverse = true;

		// What the shopkeeper says
		dialogData[1].spriteIcon = cConstants.CHARICONSHOPKEEP;
		dialogData[1].dialog = new string[] { "Oh hi there, name's Mick, I'm the upgrade shop keeper. Be sure to pop by and check out my wares after each wave." };
		dialogData[1].reverse = true;
		
		dialogData[8].spriteIcon = cConstants.CHARICONBOSS;
		dialogData[8].dialog = new string[] { "Btw new guy, every 5th wave is a challenge wave. Achieve a perfect score and you just might be in my good graces." };
		dialogData[8].reverse = true;


		// Pirate Ships first encounter

		dialogData[9].dialog = new string[] { "Yaaarrrr! Who ye be that dare attacks my precious Space Pirate Co. Ltd. scout ships?" };
		dialogData[9].spriteIcon = cConstants.CHARICONPIRATE;
		dialogData[9].reverse = true;
		dialogData[9].nextDialog = 10;
		
		dialogData[10].dialog = new string[] { "I'm with SDF and my name is... " };
		dialogData[10].spriteIcon = cConstants.CHARICONGUY;

		dialogData[10].nextDialog = 11;
		
		dialogData[11].dialog = new string[] { "Arghh, no matter guy! Yaaaar!\n\nYe about to be walkin' the metal plank." };
		dialogData[11].spriteIcon = cConstants.CHARICONPIRATE;
		dialogData[11].reverse = true;
		
		//Pirate Ship second encounter
		
		dialogData[14].dialog = new string[] { "Yaaarrrr! I'll be back with reinforcements matey." };
		dialogData[14].spriteIcon = cConstants.CHARICONPIRATE;
		dialogData[14].reverse = true;
		
		// Boss you destroyed bossteroid

		dialogData[3].spriteIcon = cConstants.CHARICONROCKGUY;
		dialogData[3].dialog = new string[] { "How dare you destroy my precious bossteroid! I shall be back with bigger, sharper, rockier rocks. Mwahahaha!" };
		dialogData[3].reverse = true;

		// Boss you destroyed bosspirate
		
		dialogData[16].dialog = new string[] { "Ye be provin' to be quite the nuisance matey, let's see how you fare against my Marauders...\n Yaaaarr!" };
		dialogData[16].spriteIcon = cConstants.CHARICONPIRATE;
		dialogData[16].reverse = true;

		// Pirate Heavy Cruiser introduction
		
		dialogData[4].spriteIcon = cConstants.CHARICONBOSS;
		dialogData[4].dialog = new string[] { "There's been a report of some new pirate technology. It's heavily armored and extremely well gunned. Good luck." };
		dialogData[4].nextDialog = 12;
		dialogData[4].reverse = true;

		
		dialogData[12].spriteIcon = cConstants.CHARICONGUY;
		dialogData[12].dialog = new string[] { "I won't let you down, sir." };

		//Boss you're awesome
		
		dialogData[5].spriteIcon = cConstants.CHARICONBOSS;
		dialogData[5].dialog = new string[] { "You've done a good job so far guy, now just keep it up.. or you're FIRED!" };
		dialogData[5].reverse = true;

		dialogData[13].spriteIcon = cConstants.CHARICONBOSS;
		dialogData[13].dialog = new string[] { "All done" };
		dialogData[13].reverse = true;
		
		
		// Introduce hardcore mode
		dialogData[15].spriteIcon = cConstants.CHARICONBOSS;
		// The only entry whose dialog array holds two strings rather than one. The \n inside a
		// string embeds a line break.
		dialogData[15].dialog = new string[] { "Well, well. Looks like this guy has some chops. Welcome to Hardcore Mode, where the best Turret Guys compete.", "You can't allow a single asteroid or pirate collision.\nGentleguy? ... Good luck gentleguy." };
		dialogData[15].reverse = true;
	}
}
