/*
 * Builds the guide AI for a given AIType with a switch, creating a new instance on each call. Any
 * type without a case gets a plain BaseAI. Because every call creates a fresh object, flags and
 * timers in the shown subclasses start at their field defaults.
 */
namespace SimpleAI
{
    //指引状态机
    public class SimpleAIFactory
    {
        /// <summary>
        /// Init is not called here, so selfType on the returned object stays unset until Init runs
        /// on it.
        /// </summary>
        public static BaseAI CreateAI(AIType type)
        {
            switch (type)
            {
                case AIType.BLOCKAI:
                    return new BlockAI();
                // DIRVEINAI builds CrossOverAI, whose Init sets that same tag.
                case AIType.DIRVEINAI:
                    return new CrossOverAI();
                case AIType.HOOKSHOOT:
                    return new HookShootAI();
                case AIType.DOUBLECLUTCHSHOOT:
                    return new DoubleClutchShootAI();
                case AIType.TIPSHOT:
                    return new TipShotAI();
                case AIType.VIGOROUSLYDRIBBLINGBREAKTHROUGH:
                    return new VigorousBreakThroughAI();
                case AIType.FILLTHEAIRBUTTON:
                    return new FillAirButtonAI();
                case AIType.ACTUALSITUATIONTURNED:
                    return new ActualSituationTurnedAI();
                case AIType.BREAKTHROUGHTHEFAKEACTION:
                    return new BreakThroughFakeActionAI();
                case AIType.FREEDUNK:
                    return new FreeDunkAI();
                case AIType.BACKTHECIC:
                    return new BackTheCicAI();
                case AIType.DRIBBLINGBACK:
                    return new DribblingBackAI();
                case AIType.RETREATDRIBBLING:
                    return new RetreatDribblingAI();
                case AIType.DRIVINGLAYUP:
                    return new DrivingLayUpAI();
                case AIType.BACKTHREEPOINTS:
                    return new BackThreePointsAI();
                case AIType.ARBITRARYLAYUP:
                    return new ArbitraryLayUpAI();
                case AIType.FANCYDUNK:
                    return new FancyDunkAI();
                case AIType.FANCYLAYUP:
                    return new FancyLayUpAI();
                case AIType.FANCYCROSSOVER:
                    return new FancyCrossoverAI();
                case AIType.FANCYSHOOTING:
                    return new FancyShootingAI();
                case AIType.SUPERDRIBBLINGBREAKTHROUGH:
                    return new SuperDribblingBreakThroughAI();
                case AIType.STICKOTHER:
                    return new StickOtherAI();
                case AIType.INTERFERENCE:
                    return new InterferenceAI();
                case AIType.BLOCKOUT:
                    return new BlockOutAI();
                case AIType.BLOCKSSTEALS:
                    return new BlocksStealsAI();
                case AIType.INTERIORPOINTSTHEBALL:
                    return new InterIorpointsBallAI();
                case AIType.GROUNDSAVE:
                    return new GroundSaveAI();
                case AIType.SHIELD:
                    return new ShieldAI();
                case AIType.AFTERPASSING:
                    return new AfterPassAI();
                case AIType.FAKEACTION:
                    return new FakeActionAI();
                case AIType.MOVEMENTINPASSING:
                    return new MovementInPassAI();
                case AIType.CROSSOVERTRAIN:
                    return new CrossOverTrainAI();
                case AIType.STEALAI:
                    return new StealAI();
                case AIType.PASSAI:
                    return new PassAI();
                case AIType.MOVEAI:
                    return new MoveAI();
                case AIType.SHOOTAI:
                    return new ShootAI();
                case AIType.REBOUNDAI:
                    return new ReboundAI();
                case AIType.CHARGEAI:
                    return new ChargeAI();
                // LayUpAI.Init sets AIType.LayUp, matching this case.
                case AIType.LayUp:
                    return new LayUpAI();
            }
            // Any value without a case gets a BaseAI rather than null.
            return new BaseAI();
        }
    }
}
