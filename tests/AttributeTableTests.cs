/*
 * Builds the attribute table and checks each entry's max level, its starting level of 0, and that
 * it has a cost and a value for every level up to the top.
 */
using Xunit;

public class AttributeTableTests
{
	[Fact]
	public void EveryAttributeHasItsMaxLevelFromItsValuesAndACostForEachLevelBelowIt()
	{
		AttributeData table = new AttributeData();

		Assert.Equal(cConstants.attributeCount, table.attributeData.Length);
		foreach (AttributeDef attribute in table.attributeData)
		{
			// The max level is the number of values minus one, but never below 1.
			Assert.Equal(System.Math.Max(1, attribute.levelValues.Length - 1), attribute.maxLevel);
			Assert.Equal(0, attribute.level);
			Assert.True(attribute.upgradeCosts.Length >= attribute.maxLevel, attribute.name + " lacks a cost");
			Assert.True(attribute.levelValues.Length > attribute.maxLevel, attribute.name + " lacks a value at its top level");
		}
		Assert.Equal(1, table.attributeData[(int)cConstants.Attributes.Autofire].maxLevel);
		Assert.Equal(2, table.attributeData[(int)cConstants.Attributes.TurretSlots].maxLevel);
	}
}
