/*
 * Checks that a port name set through ComHelp.ComName is written to the config file and read back,
 * and that an unparsable file yields the shipped port. Each test restores the previous name.
 */
using System;
using System.IO;
using dmx;
using Xunit;

namespace dmx.Tests
{
    [Collection("Port")]
    public class ConfigureTests
    {
        [Fact]
        public void PortNameIsSavedAndReadBack()
        {
            Assert.True(new Configure().SetConfigFile());
            string before = ComHelp.ComName;
            ComHelp.ComName = "COM9";
            Assert.Equal("COM9", ComHelp.ComName);
            Assert.Contains("portname=\"COM9\"", File.ReadAllText(new Configure().ConfigFilePath));
            ComHelp.ComName = before;
        }

        [Fact]
        public void UnreadableFileIsReplacedByShippedCopy()
        {
            var configure = new Configure();
            configure.SetConfigFile();
            string before = ComHelp.ComName;
            // With non-XML in the file, GetPortConfig falls back to the shipped copy, whose port
            // is COM3.
            File.WriteAllText(configure.ConfigFilePath, "not xml");

            Assert.Equal("COM3", configure.GetPortConfig());
            ComHelp.ComName = before;
        }
    }
}
