/*
 * Round-trips a two-level ConfigItem tree through ConfigManager's XML text and checks that each
 * node's four string fields and the child count come back, and that broken XML throws instead of
 * yielding a tree.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    public class ConfigManagerTests
    {
        private static ConfigItem Node(string item, string type, string name, string value)
        {
            return new ConfigItem { Item = item, Type = type, Name = name, Value = value };
        }

        /// <summary>
        /// Compares only the four string fields; children are checked separately by the callers.
        /// </summary>
        private static void AssertSameNode(ConfigItem expected, ConfigItem actual)
        {
            Assert.Equal(expected.Item, actual.Item);
            Assert.Equal(expected.Type, actual.Type);
            Assert.Equal(expected.Name, actual.Name);
            Assert.Equal(expected.Value, actual.Value);
        }

        [Fact]
        public void TwoLevelTreeRoundTripsThroughXml()
        {
            ConfigItem tree = Node("Settings", "group", "root", "top");
            tree.MemberList = new List<ConfigItem> { Node("Setting", "int", "width", "640"), Node("Setting", "string", "title", "Demo") };

            ConfigItem readBack = ConfigManager.ConfigFromXML(ConfigManager.ConfigToXML(tree));

            AssertSameNode(tree, readBack);
            Assert.Equal(2, readBack.MemberList.Count);
            for (int i = 0; i < 2; i++)
            {
                AssertSameNode(tree.MemberList[i], readBack.MemberList[i]);
                // Leaves read back with an empty MemberList rather than null, so callers can take
                // Count without a check.
                Assert.Empty(readBack.MemberList[i].MemberList);
            }
        }

        [Fact]
        public void MalformedXmlThrows()
        {
            // The elements are never closed; reading throws InvalidOperationException rather than
            // returning part of a tree.
            Assert.Throws<InvalidOperationException>(() => ConfigManager.ConfigFromXML("<ConfigItem><Item>open"));
        }
    }
}
