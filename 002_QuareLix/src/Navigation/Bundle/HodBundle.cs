/*
 * Carries a damage-service tile to the next step through one of two constructors. The first sets
 * the retest flag. The second adds the test response and optional symptoms, which stay null when
 * not passed. Members the chosen constructor skips keep their defaults.
 */
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;

namespace QuareLix.Navigation.Bundle
{
    public class HoDBundle : NavigationBundle
    {
        public TileDamageService TestCase { get; private set; }

        public bool IsRetesting { get; private set; }

        public TestServiceResponseJson ResponseJson { get; private set; }

        public List<TileBase> Symptoms { get; private set; }

        public HoDBundle(TileDamageService testCase, bool isRetesting = false)
        {
            TestCase = testCase;
            IsRetesting = isRetesting;
        }

        public HoDBundle(TileDamageService testCase, TestServiceResponseJson responseJson, List<TileBase> symptoms = null)
        {
            TestCase = testCase;
            ResponseJson = responseJson;
            Symptoms = symptoms;
        }
    }
}
