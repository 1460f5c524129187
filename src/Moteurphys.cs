/*
 * Grid physics for mobs on a 9-row by 12-column board. Each mob has an integer cell Pos (1-based
 * row x and column y, indexing plateau at Pos - 1) and a floating Graph position that glides
 * toward Pos. Cell rules such as arrows, walls, base and hole are applied only when Graph reaches
 * the cell centre. The board is built by plateau_de_base and the population slots are emptied by
 * init_pop, then lets_pop adds mobs and MoveMobs advances them one tick per call, with cats
 * removing the mobs they overlap. The population array must hold at least 350 entries and the
 * board at least 9 by 12, because every loop uses those fixed bounds.
 */
using System.Runtime.CompilerServices;
using gametypes;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using DelphiSystem = Elrevia.Delphi.Units.System;

namespace Moteurphys
{
    namespace Units
    {
        public sealed class Moteurphys
        {
            static Moteurphys() /* unit initialization */
            {
                RuntimeHelpers.RunClassConstructor(typeof(Moteurphys).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(gametypes.Units.gametypes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
                Initialize();
            }

            /// <summary>
            /// One tick for all 350 slots. A live mob whose Graph is 0.2 or more from its cell
            /// centre on either axis glides along Dir by a tenth of a cell times speed; otherwise
            /// it is snapped to the centre and the cell's content, walls and next step are applied.
            /// The two tests are exact opposites, so each visit takes one branch.
            /// </summary>
            public static void MoveMobs(
                ref t_case[,] plateau,
                ref TPersonnage[] pop_plateau,
                int timer2 /* should be never used */)
            {
                int a;
                double speed;
                for (a = 1; a <= 350; a++)
                {
                    // Speed is reset for each slot; a cat gets 0.66, so it glides 0.066 of a cell
                    // per tick against 0.1 for other mobs.
                    speed = 1;
                    if (pop_plateau[a - 1].Personnage != TPersonnageList.Empty)
                    {
                        //si le personnage est un chat il mange le personnage
                        if (pop_plateau[a - 1].Personnage == TPersonnageList.Chat)
                        {
                            // The cat is passed by value, so je_mange_qui uses its position from
                            // before this tick's glide, and the cat itself is never removed
                            // because cats are excluded from being eaten.
                            je_mange_qui(pop_plateau[a - 1], ref pop_plateau);
                            speed = 0.66d;
                        }

                        //si le personnage n'est pas au centre d'une case
                        if (pop_plateau[a - 1].Graph.x >= pop_plateau[a - 1].Pos.x + 0.2 ||
                            pop_plateau[a - 1].Graph.x <= pop_plateau[a - 1].Pos.x - 0.2 ||
                            pop_plateau[a - 1].Graph.y >= pop_plateau[a - 1].Pos.y + 0.2 ||
                            pop_plateau[a - 1].Graph.y <= pop_plateau[a - 1].Pos.y - 0.2)
                        {
                            //on bouge les personnage avec la vitesse associé a leur position
                            if (pop_plateau[a - 1].Dir == TDirection.Bas)
                            {
                                // Graph.x follows the row and Graph.y the column, so Bas and Haut
                                // move along x and Gauche and Droite along y, matching how Pos is
                                // advanced further down.
                                pop_plateau[a - 1].Graph.x = pop_plateau[a - 1].Graph.x + 0.1 * speed;
                            }
                            else if (pop_plateau[a - 1].Dir == TDirection.Haut)
                            {
                                pop_plateau[a - 1].Graph.x = pop_plateau[a - 1].Graph.x - 0.1 * speed;
                            }
                            else if (pop_plateau[a - 1].Dir == TDirection.Gauche)
                            {
                                pop_plateau[a - 1].Graph.y = pop_plateau[a - 1].Graph.y - 0.1 * speed;
                            }
                            else if (pop_plateau[a - 1].Dir == TDirection.Droite)
                            {
                                pop_plateau[a - 1].Graph.y = pop_plateau[a - 1].Graph.y + 0.1 * speed;
                            }
                        }
                        else if (pop_plateau[a - 1].Graph.x < pop_plateau[a - 1].Pos.x + 0.2 &&
                                 pop_plateau[a - 1].Graph.x > pop_plateau[a - 1].Pos.x - 0.2 &&
                                 pop_plateau[a - 1].Graph.y < pop_plateau[a - 1].Pos.y + 0.2 &&
                                 pop_plateau[a - 1].Graph.y > pop_plateau[a - 1].Pos.y - 0.2)
                        {
                            //quand il rentre dans une nouvelle case
                            //recentrage de position graph sur position
                            pop_plateau[a - 1].Graph.x = pop_plateau[a - 1].Pos.x;
                            // Snapping clears the leftover of the 0.1 steps before the cell's
                            // rules are read from plateau at Pos - 1.
                            pop_plateau[a - 1].Graph.y = pop_plateau[a - 1].Pos.y;
                            //detection de la base / du trou
                            if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu ==
                                t_contenu.Base)
                            {
                                // Reaching the base or a hole removes the mob by marking its slot
                                // Empty, which lets lets_pop reuse it; the advance block below is
                                // skipped for these two contents, so Pos stays where it is.
                                pop_plateau[a - 1].Personnage = TPersonnageList.Empty;
                            }
                            else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu ==
                                     t_contenu.Trou)
                            {
                                pop_plateau[a - 1].Personnage = TPersonnageList.Empty;
                            }
                            //changement de direction si il monte sur une fleche
                            else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu ==
                                     t_contenu.FHaut)
                            {
                                // An arrow sets Dir before the wall check, so an arrow pointing
                                // into a wall is still turned away by the loop below.
                                pop_plateau[a - 1].Dir = TDirection.Haut;
                            }
                            else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu ==
                                     t_contenu.FGauche)
                            {
                                pop_plateau[a - 1].Dir = TDirection.Gauche;
                            }
                            else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu ==
                                     t_contenu.FBas)
                            {
                                pop_plateau[a - 1].Dir = TDirection.Bas;
                            }
                            else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu ==
                                     t_contenu.FDroite)
                            {
                                pop_plateau[a - 1].Dir = TDirection.Droite;
                            }
                            //changement de position si il n'est ni sur la base ni sur le trou
                            if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu !=
                                    t_contenu.Base &&
                                plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].contenu !=
                                t_contenu.Trou)
                            {
                                //si il rentre dans un mur il tourne
                                bool tourne = true;
                                // Turns clockwise (Droite, Bas, Gauche, Haut) for as long as the
                                // wall on the side being faced is set. Example: at the
                                // bottom-right corner plateau[8,11], which has murdroit and
                                // murbas, a mob going Droite turns Bas, then Gauche, and leaves
                                // heading left.
                                while (tourne)
                                {
                                    if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].murdroit &&
                                        pop_plateau[a - 1].Dir == TDirection.Droite)
                                    {
                                        pop_plateau[a - 1].Dir = TDirection.Bas;
                                    }
                                    else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1].murbas &&
                                             pop_plateau[a - 1].Dir == TDirection.Bas)
                                    {
                                        pop_plateau[a - 1].Dir = TDirection.Gauche;
                                    }
                                    else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1]
                                                 .murgauche && pop_plateau[a - 1].Dir == TDirection.Gauche)
                                    {
                                        pop_plateau[a - 1].Dir = TDirection.Haut;
                                    }
                                    else if (plateau[pop_plateau[a - 1].Pos.x - 1, pop_plateau[a - 1].Pos.y - 1]
                                                 .murhaut && pop_plateau[a - 1].Dir == TDirection.Haut)
                                    {
                                        pop_plateau[a - 1].Dir = TDirection.Droite;
                                    }
                                    else
                                    {
                                        tourne = false;
                                    }
                                }

                                // avance d'une case
                                if (pop_plateau[a - 1].Dir == TDirection.Droite)
                                {
                                    // Advancing Pos moves the target one cell ahead while Graph
                                    // stays at the old centre, so the mob is now off-centre and
                                    // starts gliding. No bounds test is made here; with the border
                                    // walls from plateau_de_base in place, the turn loop never
                                    // lets a mob face off the board.
                                    pop_plateau[a - 1].Pos.y += 1;
                                    // Stepping a back makes the for loop revisit this slot at
                                    // once, so the mob takes its first glide step toward the new
                                    // cell in the same tick, and a cat checks for prey again.
                                    a -= 1;
                                }
                                else if (pop_plateau[a - 1].Dir == TDirection.Haut)
                                {
                                    pop_plateau[a - 1].Pos.x -= 1;
                                    a -= 1;
                                }
                                else if (pop_plateau[a - 1].Dir == TDirection.Gauche)
                                {
                                    pop_plateau[a - 1].Pos.y -= 1;
                                    a -= 1;
                                }
                                else if (pop_plateau[a - 1].Dir == TDirection.Bas)
                                {
                                    pop_plateau[a - 1].Pos.x += 1;
                                    a -= 1;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Fills the first Empty slot with a new mob at kase.position facing kase.direction,
            /// and leaves the population unchanged when all 350 slots are taken. Random(100)
            /// returns 0 to 99: 0 to 91 gives a Souris (92 in 100), 92 to 94 a Chat (3 in 100) and
            /// 95 to 99 a Souris_50 (5 in 100).
            /// </summary>
            public static void lets_pop(ref TPersonnage[] pop_plateau, t_case kase)
            {
                int a;
                int rnd;
                /* first we have to find an empty place */
                for (a = 1; a <= 350; a++)
                {
                    if (pop_plateau[a - 1].Personnage == TPersonnageList.Empty)
                    {
                        break;
                    }
                }
                // The search loop leaves a at 351 only when it found no Empty slot.
                if (a > 350)
                {
                    return;
                }

                /* pick a random personnage */
                rnd = 0;
                // When the only free slot is the last one, rnd stays 0 and the new mob is always a
                // Souris.
                if (a < 350)
                {
                    rnd = Elrevia.Delphi.Units.System.Random(100);
                }

                if (rnd < 92)
                {
                    // The TPersonnage constructor sets Graph equal to Pos, so the new mob starts
                    // centred and its first MoveMobs visit applies the spawn cell's rules at once.
                    pop_plateau[a - 1] = new TPersonnage(TPersonnageList.Souris, kase.position, kase.direction);
                }
                else if (rnd > 91 && rnd < 95)
                {
                    pop_plateau[a - 1] = new TPersonnage(TPersonnageList.Chat, kase.position, kase.direction);
                }
                else
                {
                    pop_plateau[a - 1] = new TPersonnage(TPersonnageList.Souris_50, kase.position, kase.direction);
                }
            }

            /// <summary>
            /// Resets all 350 slots to Empty at cell (1,1) facing Haut; MoveMobs and je_mange_qui
            /// skip Empty slots, so these placeholder positions are never acted on.
            /// </summary>
            public static void init_pop(ref TPersonnage[] pop_plateau)
            {
                int a;
                t_case pOut = default;
                pOut.direction = TDirection.Haut;
                pOut.position.x = 1;
                pOut.position.y = 1;
                for (a = 1; a <= 350; a++)
                {
                    pop_plateau[a - 1] = new TPersonnage(TPersonnageList.Empty, pOut.position, pOut.direction);
                }
            }

            /* initialisation du plateau du jeu */
            public static void plateau_de_base(ref t_case[,] plateau)
            {
                // Builds a 9 by 12 board in which every cell has content Vide and only the walls
                // on the outer edge, with each corner getting both of its outer walls. The first
                // index is the row and the second the column.
                int a;
                //mur haut
                for (a = 1; a <= 12; a++)
                {
                    // Top row, index 0: only murhaut is set inside the loop.
                    plateau[0, a - 1].contenu = t_contenu.Vide;
                    plateau[0, a - 1].murgauche = false;
                    plateau[0, a - 1].murhaut = true;
                    plateau[0, a - 1].murdroit = false;
                    plateau[0, a - 1].murbas = false;
                }

                // The side-wall loops below cover rows 2 to 8 only, so the corners of the top and
                // bottom rows get their side walls here.
                plateau[0, 11].murdroit = true;
                plateau[0, 0].murgauche = true;
                //mur bas
                for (a = 1; a <= 12; a++)
                {
                    plateau[8, a - 1].contenu = t_contenu.Vide;
                    plateau[8, a - 1].murgauche = false;
                    plateau[8, a - 1].murhaut = false;
                    plateau[8, a - 1].murdroit = false;
                    plateau[8, a - 1].murbas = true;
                }

                plateau[8, 11].murdroit = true;
                plateau[8, 0].murgauche = true;
                //mur gauche
                for (a = 2; a <= 8; a++)
                {
                    // Left column, index 0, rows 2 to 8 (indices 1 to 7).
                    plateau[a - 1, 0].contenu = t_contenu.Vide;
                    plateau[a - 1, 0].murgauche = true;
                    plateau[a - 1, 0].murhaut = false;
                    plateau[a - 1, 0].murdroit = false;
                    plateau[a - 1, 0].murbas = false;
                }

                //mur droit
                for (a = 2; a <= 8; a++)
                {
                    plateau[a - 1, 11].contenu = t_contenu.Vide;
                    plateau[a - 1, 11].murgauche = false;
                    plateau[a - 1, 11].murhaut = false;
                    plateau[a - 1, 11].murdroit = true;
                    plateau[a - 1, 11].murbas = false;
                }

                //cases centrales
                for (int row = 2; row <= 8; row++)
                {
                    for (int col = 2; col <= 11; col++)
                    {
                        // Interior cells, rows 2 to 8 and columns 2 to 11, get no walls at all.
                        plateau[row - 1, col - 1].contenu = t_contenu.Vide;
                        plateau[row - 1, col - 1].murgauche = false;
                        plateau[row - 1, col - 1].murhaut = false;
                        plateau[row - 1, col - 1].murdroit = false;
                        plateau[row - 1, col - 1].murbas = false;
                    }
                }

                //set pos, joueur, timer pour toutes les cases
                for (int row = 1; row <= 9; row++)
                {
                    for (int col = 1; col <= 12; col++)
                    {
                        // position holds each cell's 1-based row and column, the same convention
                        // as a mob's Pos; joueur, score and timer start at zero.
                        plateau[row - 1, col - 1].position.x = row;
                        plateau[row - 1, col - 1].position.y = col;
                        plateau[row - 1, col - 1].joueur = 0;
                        plateau[row - 1, col - 1].score = 0;
                        plateau[row - 1, col - 1].timer = 0;
                    }
                }
            }

            /// <summary>
            /// Removes every live mob that is not a cat and whose Graph lies strictly within 0.2 of
            /// the cat's Graph on both axes. Example: with the cat at (3.0, 4.0), a mouse at (3.15,
            /// 4.1) is removed, but one at (3.2, 4.0) is not, because the bounds are strict.
            /// Several mobs can be removed in one call.
            /// </summary>
            public static void je_mange_qui(TPersonnage cat, ref TPersonnage[] population)
            {
                int a;
                for (a = 1; a <= 350; a++)
                {
                    if (population[a - 1].Personnage != TPersonnageList.Empty &&
                        population[a - 1].Personnage != TPersonnageList.Chat &&
                        population[a - 1].Graph.y < cat.Graph.y + 0.2 &&
                        population[a - 1].Graph.y > cat.Graph.y - 0.2 &&
                        population[a - 1].Graph.x < cat.Graph.x + 0.2 &&
                        population[a - 1].Graph.x > cat.Graph.x - 0.2)
                    {
                        population[a - 1].Personnage = TPersonnageList.Empty;
                    }
                }
            }

            public static void Initialize()
            {
            }

            private static class PhysicsTypeRefs
            {
                private static t_case t_case;

                private static t_case[,] my_plateau;

                private static TPersonnage TPersonnage;

                private static TPersonnage[] my_pop;
            }
        }
    }

    /// <summary>
    /// Integer cell coordinates, 1-based: x is the row and y the column.
    /// </summary>
    [Elrevia.Delphi.TUnitName("Moteurphys")]
    public struct TPos
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Continuous draw position in the same row and column units as TPos; it equals TPos whenever
    /// the mob is centred.
    /// </summary>
    [Elrevia.Delphi.TUnitName("Moteurphys")]
    public struct TGraph
    {
        public double x;
        public double y;
    }

    /// <summary>
    /// One board cell: its content, the four wall flags tested by MoveMobs, its own 1-based
    /// position, and a direction that lets_pop gives to mobs spawned from it.
    /// </summary>
    [Elrevia.Delphi.TUnitName("Moteurphys")]
    public struct t_case
    {
        public t_contenu contenu;
        public bool murhaut;
        public bool murbas;
        public bool murgauche;
        public bool murdroit;
        public TPos position;
        public TDirection direction;
        public int joueur;
        public int score;
        public int timer;
    }

    /// <summary>
    /// A population slot; Personnage equal to Empty marks the slot as free.
    /// </summary>
    [Elrevia.Delphi.TUnitName("Moteurphys")]
    public struct TPersonnage
    {
        public TPersonnageList Personnage;
        public TPos Pos;
        public TGraph Graph;
        public TDirection Dir;

        /// <summary>
        /// Graph is copied from pos, so a new mob starts exactly at its cell centre.
        /// </summary>
        public TPersonnage(TPersonnageList p, TPos pos, TDirection d)
        {
            Personnage = p;
            Pos = pos;
            Graph.x = pos.x;
            Graph.y = pos.y;
            Dir = d;
        }
    }
}
