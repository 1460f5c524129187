/*
 * Tests of the board rules, run without a window. Each test builds a 9 x 12 board and a 350-slot
 * mob array, sets mobs or cell contents by hand, then steps Phys.MoveMobs a fixed number of times
 * and checks positions, directions and emptied slots. Coordinates given to Place and read from Pos
 * are 1-based while plateau is indexed from 0, so cell (x, y) is plateau[x - 1, y - 1]. A last
 * test checks TCounter's timers against real elapsed time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using counter;
using gametypes;
using input;
using Moteurphys;
using Xunit;
using Phys = Moteurphys.Units.Moteurphys;

namespace RRocket.Tests
{
    public class RulesTests
    {
        private t_case[,] plateau = new t_case[9, 12];
        private TPersonnage[] pop = new TPersonnage[350];

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from the board built by
        /// plateau_de_base and freshly initialised mobs.
        /// </summary>
        public RulesTests()
        {
            Phys.plateau_de_base(ref plateau);
            Phys.init_pop(ref pop);
        }

        private void Place(int i, TPersonnageList kind, int x, int y, TDirection dir)
        {
            pop[i] = new TPersonnage(kind, new TPos { x = x, y = y }, dir);
        }

        private void Move(int times)
        {
            for (int i = 0; i < times; i++) Phys.MoveMobs(ref plateau, ref pop, 0);
        }

        [Fact]
        public void AMouseTurnsAtAWall()
        {
            // Moving right from the last column, the mouse meets the outer wall and turns down.
            // Pos.x already names the next row while Graph.x has moved only from 1 to 1.1, so one
            // cell takes ten steps.
            Place(0, TPersonnageList.Souris, 1, 12, TDirection.Droite);
            Move(1);
            Assert.Equal(TDirection.Bas, pop[0].Dir);
            Assert.Equal(2, pop[0].Pos.x);
            Assert.Equal(1.1, pop[0].Graph.x, 6);
        }

        [Fact]
        public void AMouseTurnsOnAnArrow()
        {
            // plateau[4,5] is cell (5, 6), just right of the start, so twelve steps carry the
            // mouse onto the arrow, where it turns up.
            plateau[4, 5].contenu = t_contenu.FHaut;
            Place(0, TPersonnageList.Souris, 5, 5, TDirection.Droite);
            Move(12);
            Assert.Equal(TDirection.Haut, pop[0].Dir);
            Assert.Equal(6, pop[0].Pos.y);
        }

        [Theory]
        [InlineData(t_contenu.Base)]
        [InlineData(t_contenu.Trou)]
        public void AMouseLeavesAtABaseOrAHole(t_contenu exit)
        {
            plateau[4, 5].contenu = exit;
            Place(0, TPersonnageList.Souris, 5, 5, TDirection.Droite);
            // After five steps the mouse is still short of the exit cell; ten more steps take it
            // in, and its slot becomes Empty.
            Move(5);
            Assert.Equal(TPersonnageList.Souris, pop[0].Personnage);
            Move(10);
            Assert.Equal(TPersonnageList.Empty, pop[0].Personnage);
        }

        [Fact]
        public void ACatEatsTheMouseItMeets()
        {
            // The cat and the first mouse walk toward each other on row 5 and meet, while the
            // mouse at (2, 2) never meets the cat and must survive.
            Place(0, TPersonnageList.Chat, 5, 5, TDirection.Droite);
            Place(1, TPersonnageList.Souris, 5, 7, TDirection.Gauche);
            Place(2, TPersonnageList.Souris, 2, 2, TDirection.Bas);
            Move(15);
            Assert.Equal(TPersonnageList.Empty, pop[1].Personnage);
            Assert.Equal(TPersonnageList.Chat, pop[0].Personnage);
            Assert.Equal(TPersonnageList.Souris, pop[2].Personnage);
        }

        [Fact]
        public void AnArrowIsLaidOnlyOnAnEmptyCell()
        {
            plateau[2, 3].contenu = t_contenu.Base;
            // placefleche takes 1-based coordinates: (3, 4) is plateau[2,3], a base, so it stays
            // as it is, while (3, 5) is the empty plateau[2,4], which gets the arrow and joueur 1.
            AI.Units.AIUnit.placefleche(t_contenu.FBas, 3, 4, ref plateau, 1);
            AI.Units.AIUnit.placefleche(t_contenu.FBas, 3, 5, ref plateau, 1);
            Assert.Equal(t_contenu.Base, plateau[2, 3].contenu);
            Assert.Equal(t_contenu.FBas, plateau[2, 4].contenu);
            Assert.Equal(1, plateau[2, 4].joueur);
        }

        [Fact]
        public void APoppedMobStartsOnItsSpawnCell()
        {
            plateau[3, 3].contenu = t_contenu.ZoneDePop;
            plateau[3, 3].direction = TDirection.Gauche;
            // One call fills only the first free slot, placing the mob on the spawn cell (index 3
            // gives x 4) with that cell's direction.
            Phys.lets_pop(ref pop, plateau[3, 3]);
            Assert.NotEqual(TPersonnageList.Empty, pop[0].Personnage);
            Assert.Equal(4, pop[0].Pos.x);
            Assert.Equal(TDirection.Gauche, pop[0].Dir);
            Assert.Equal(TPersonnageList.Empty, pop[1].Personnage);
            // A full board takes no more mobs.
            for (int i = 1; i < 350; i++) Place(i, TPersonnageList.Chat, 1, 1, TDirection.Haut);
            // Slot 0 already holds the first mob, so with slots 1 to 349 filled every slot is
            // taken and the last one keeps its cat.
            Phys.lets_pop(ref pop, plateau[3, 3]);
            Assert.Equal(TPersonnageList.Chat, pop[349].Personnage);
        }

        [Fact]
        public void ATimerRestartsByItselfOnlyWithItsFlag()
        {
            TCounter c = new TCounter();
            int auto = 0, held = 0;
            // CreateTimer returns each timer's index through ref, so the second timer gets 1; the
            // last argument decides whether Update clears Status by itself after the timer fires.
            c.CreateTimer(ref auto, 300, true);
            c.CreateTimer(ref held, 300, false);
            Assert.Equal(1, held);
            c.Update(false);
            Assert.False(c.Timers[auto].Status);
            // After 400 ms both 300 ms timers are due; the next Update clears only the
            // self-restarting one, and the other stays set until Reset.
            Thread.Sleep(400);
            c.Update(false);
            Assert.True(c.Timers[auto].Status);
            Assert.True(c.Timers[held].Status);
            c.Update(false);
            Assert.False(c.Timers[auto].Status);
            Assert.True(c.Timers[held].Status);
            c.Reset(held);
            Assert.False(c.Timers[held].Status);
        }
    }
}
