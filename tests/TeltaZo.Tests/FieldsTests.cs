using System.Linq;
using System.Xml;
using TeltaZo;
using Xunit;

namespace TeltaZo.Tests
{
    [Collection("Fields")]
    public class FieldsTests
    {
        const string Xml = @"<template>
  <string name=""code"" tooltip=""Code"" maxlength=""8"" />
  <group>
    <numeric name=""width"" tooltip=""Width"" min=""1"" max=""10"" unit=""mm"" decimals=""2"" />
  </group>
  <select name=""kind"">
    <item text=""Steel"" value=""S"" />
    <item text=""Wood"" />
  </select>
</template>";

        [Fact]
        public void LoadXmlRegistersEachDefinitionUnderTemplateKey()
        {
            Fields.Clear();
            Fields.LoadXml(Xml);

            var s = Assert.IsType<Fields.String>(Fields._fields["template.code"]);
            Assert.Equal(8, s.maxLength);
            var n = Assert.IsType<Fields.Numeric>(Fields._fields["template.width"]);
            Assert.Equal((1.0, 10.0, "mm", 2), (n.min, n.max, n.unit, n.decimals));
            var sel = Assert.IsType<Fields.Select>(Fields._fields["template.kind"]);
            // An item with no value uses its text as its value.
            Assert.Equal(new[] { ("Steel", (object)"S"), ("Wood", "Wood") }, sel.items.ToArray());

            Fields.Clear();
            Assert.Empty(Fields._fields);
        }

        [Fact]
        public void MalformedXmlThrowsAndRegistersNothing()
        {
            Fields.Clear();
            // Without the closing tag the XML is malformed. The failed load must leave nothing
            // registered.
            Assert.ThrowsAny<XmlException>(() => Fields.LoadXml(Xml.Replace("</template>", "")));
            Assert.Empty(Fields._fields);
        }

        [Fact]
        public void AddReplacesSameNameAndSkipsUnnamed()
        {
            Fields.Clear();
            // A later definition with the same name replaces the earlier one, and an unnamed one
            // is skipped, leaving a single entry with tooltip "2".
            Fields.Add(new Fields.IDefinition[] { new Fields.String { name = "a", tooltip = "1" }, new Fields.String { name = "a", tooltip = "2" }, new Fields.String() });
            Assert.Equal("2", Assert.Single(Fields._fields).Value.tooltip);
            Fields.Clear();
        }
    }
}
