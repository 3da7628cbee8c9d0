/*
 * Builds a graveyard tile that shows a gravestone sprite drawn over a grass sprite at one grid
 * cell, and gives it a randomly generated inscription. The constructor fills the name and epitaph
 * lists and picks one texture variant that the stone and the grass share. It sets the tile's
 * Occupied value, may copy one random clue key from the Margaret argument, and finally calls
 * CreateReadout, which combines GenerateName, GenerateYears and a random epitaph. ResetToWinner
 * can later swap that inscription for a fixed one and flag the stone. Every random choice goes
 * through UnityEngine.Random's shared generator.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets
{
    /// <summary>
    /// A Tile subclass that owns two GameObjects, one for the stone and one for the grass under it,
    /// plus the text shown for the stone.
    /// </summary>
    public class Headstone:Tile
    {
        /// <summary>
        /// Three lines separated by CRLF. The constructor overwrites the placeholder with
        /// CreateReadout's result, and ResetToWinner may replace it again.
        /// </summary>
        public string ReadOut;
        /// <summary>
        /// The stone's sprite object. It is drawn at sortingOrder 1 so it sits above
        /// new_sprite_floor on the same layer.
        /// </summary>
        private GameObject new_sprite_headstone;
        private GameObject new_sprite_floor;
        /// <summary>
        /// Stored in upper case. In any case, CreateReadout upper-cases the whole name afterwards.
        /// </summary>
        public List<string> surnames;
        public List<string> LadyNames;
        public List<string> ManFirst;
        /// <summary>
        /// Some entries repeat, such as "In Loving Memory", so CreateReadout picks them more often
        /// than the single entries.
        /// </summary>
        public List<string> epitaphs;
        public Texture2D myTexture_headstone;
        public Texture2D myTexture_floor;
        /// <summary>
        /// Only ResetToWinner sets this to true in this class.
        /// </summary>
        public bool WinnerStone = false;
                
        /// <summary>
        /// margie supplies the clue keys a stone may carry. When a clue is rolled, margie.ClueKeys
        /// must hold at least one key.
        /// </summary>
        public Headstone(int x, int y,Margaret margie):base(x,y)
        {
            // Placeholder text that is replaced once the constructor reaches CreateReadout.
            ReadOut = "1900-1920\r\nBob Jones\r\nLoved By all";
            // The lists are built fresh for each headstone. They must be filled before the
            // CreateReadout call at the end of the constructor.
            surnames = new List<string> { "SMITH", "JOHNSON", "WILLIAMS", "JONES", "BROWN", "DAVIS", "MILLER", "WILSON", "MOORE", "TAYLOR", "ANDERSON", "THOMAS", "JACKSON", "WHITE", "HARRIS", "MARTIN", "THOMPSON", "GARCIA", "MARTINEZ", "ROBINSON", "CLARK", "RODRIGUEZ", "LEWIS", "LEE", "WALKER", "HALL", "ALLEN", "YOUNG", "HERNANDEZ", "KING", "WRIGHT", "LOPEZ", "HILL", "SCOTT", "GREEN", "ADAMS", "BAKER", "GONZALEZ", "NELSON", "CARTER", "MITCHELL", "PEREZ", "ROBERTS", "TURNER", "PHILLIPS", "CAMPBELL", "PARKER", "EVANS", "EDWARDS", "COLLINS", "STEWART", "SANCHEZ", "MORRIS", "ROGERS", "REED", "COOK", "MORGAN", "BELL", "MURPHY", "BAILEY", "RIVERA", "COOPER", "RICHARDSON", "COX", "HOWARD", "WARD", "TORRES", "PETERSON", "GRAY", "RAMIREZ", "JAMES", "WATSON", "BROOKS", "KELLY", "SANDERS", "PRICE", "BENNETT", "WOOD", "BARNES", "ROSS", "HENDERSON", "COLEMAN", "JENKINS", "PERRY", "POWELL", "LONG", "PATTERSON", "HUGHES", "FLORES", "WASHINGTON", "BUTLER", "SIMMONS", "FOSTER", "GONZALES", "BRYANT", "ALEXANDER", "RUSSELL", "GRIFFIN", "DIAZ", "HAYES", "MYERS", "FORD", "HAMILTON", "GRAHAM", "SULLIVAN", "WALLACE", "WOODS", "COLE", "WEST", "JORDAN", "OWENS", "REYNOLDS", "FISHER", "ELLIS", "HARRISON", "GIBSON", "MCDONALD", "CRUZ", "MARSHALL", "ORTIZ", "GOMEZ", "MURRAY", "FREEMAN", "WELLS", "WEBB", "SIMPSON", "STEVENS", "TUCKER", "PORTER", "HUNTER", "HICKS", "CRAWFORD", "HENRY", "BOYD", "MASON", "MORALES", "KENNEDY", "WARREN", "DIXON", "RAMOS", "REYES", "BURNS", "GORDON", "SHAW", "HOLMES", "RICE", "ROBERTSON", "HUNT", "BLACK", "DANIELS", "PALMER", "MILLS", "NICHOLS", "GRANT", "KNIGHT", "FERGUSON", "ROSE", "STONE", "HAWKINS", "DUNN", "PERKINS", "HUDSON", "SPENCER", "GARDNER", "STEPHENS", "PAYNE", "PIERCE", "BERRY", "MATTHEWS", "ARNOLD", "WAGNER", "WILLIS", "RAY", "WATKINS", "OLSON", "CARROLL", "DUNCAN", "SNYDER", "HART", "CUNNINGHAM", "BRADLEY", "LANE", "ANDREWS", "RUIZ", "HARPER", "FOX", "RILEY", "ARMSTRONG", "CARPENTER", "WEAVER", "GREENE", "LAWRENCE", "ELLIOTT", "CHAVEZ", "SIMS", "AUSTIN", "PETERS", "KELLEY", "FRANKLIN", "LAWSON" };
            LadyNames = new List<string> { "Mary", "Helen", "Margaret", "Anna", "Ruth", "Elizabeth", "Dorothy", "Marie", "Florence", "Mildred", "Alice", "Ethel", "Lillian", "Gladys", "Edna", "Frances", "Rose", "Annie", "Grace", "Bertha", "Emma", "Bessie", "Clara", "Hazel", "Irene", "Gertrude", "Louise", "Catherine", "Martha", "Mabel", "Pearl", "Edith", "Esther", "Minnie", "Myrtle", "Ida", "Josephine", "Evelyn", "Elsie", "Eva", "Thelma", "Ruby", "Agnes", "Sarah", "Viola", "Nellie", "Beatrice", "Julia", "Laura", "Lillie", "Lucille", "Ella", "Virginia", "Mattie", "Pauline", "Carrie", "Alma", "Jessie", "Mae", "Lena", "Willie", "Katherine", "Blanche", "Hattie", "Marion", "Lucy", "Stella", "Mamie", "Vera", "Cora", "Fannie", "Eleanor", "Bernice", "Jennie", "Ann", "Leona", "Beulah", "Lula", "Rosa", "Ada", "Ellen", "Kathryn", "Maggie", "Doris", "Dora", "Betty", "Marguerite", "Violet", "Lois", "Daisy", "Anne", "Sadie", "Susie", "Nora", "Georgia", "Maude", "Marjorie", "Opal", "Hilda", "Velma", "Emily", "Theresa", "Charlotte", "Inez", "Olive", "Flora", "Della", "Lola", "Jean", "Effie", "Nancy", "Nettie", "Sylvia", "May", "Lottie", "Alberta", "Eunice", "Sallie", "Katie", "Genevieve", "Estelle", "Lydia", "Loretta", "Mable", "Goldie", "Eula", "Rosie", "Lizzie", "Vivian", "Verna", "Ollie", "Harriet", "Lucile", "Addie", "Marian", "Henrietta", "Jane", "Lela", "Essie", "Caroline", "Ora", "Iva", "Sara", "Maria", "Madeline", "Rebecca", "Wilma", "Etta", "Barbara", "Rachel", "Kathleen", "Irma", "Christine", "Geneva", "Sophie", "Juanita", "Nina", "Naomi", "Victoria", "Amelia", "Erma", "Mollie", "Susan", "Flossie", "Ola", "Nannie", "Norma", "Sally", "Olga", "Alta", "Estella", "Celia", "Freda", "Isabel", "Amanda", "Frieda", "Luella", "Matilda", "Janie", "Fern", "Cecelia", "Audrey", "Winifred", "Elva", "Ina", "Adeline", "Leola", "Hannah", "Geraldine", "Amy", "Allie", "Miriam", "Isabelle", "Bonnie", "Virgie", "Sophia", "Cleo", "Jeanette", "Nell", "Eliza"};
            ManFirst = new List<string> { "John", "William", "James", "George", "Charles", "Robert", "Joseph", "Frank", "Edward", "Thomas", "Henry", "Walter", "Harry", "Willie", "Arthur", "Albert", "Clarence", "Fred", "Harold", "Paul", "Raymond", "Richard", "Roy", "Joe", "Louis", "Carl", "Ralph", "Earl", "Jack", "Ernest", "David", "Samuel", "Howard", "Charlie", "Francis", "Herbert", "Lawrence", "Theodore", "Alfred", "Andrew", "Elmer", "Sam", "Eugene", "Leo", "Michael", "Lee", "Herman", "Anthony", "Daniel", "Leonard", "Floyd", "Donald", "Kenneth", "Jesse", "Russell", "Clyde", "Oscar", "Peter", "Lester", "Leroy", "Ray", "Stanley", "Clifford", "Lewis", "Benjamin", "Edwin", "Frederick", "Chester", "Claude", "Eddie", "Cecil", "Lloyd", "Jessie", "Martin", "Bernard", "Tom", "Will", "Norman", "Edgar", "Harvey", "Ben", "Homer", "Luther", "Leon", "Melvin", "Philip", "Johnnie", "Jim", "Milton", "Everett", "Allen", "Leslie", "Alvin", "Victor", "Marvin", "Stephen", "Alexander", "Jacob", "Hugh", "Patrick", "Virgil", "Horace", "Glenn", "Oliver", "Morris", "Vernon", "Archie", "Julius", "Gerald", "Maurice", "Sidney", "Marion", "Otis", "Vincent", "Guy", "Earnest", "Wilbur", "Gilbert", "Willard", "Ed", "Roosevelt", "Hubert", "Manuel", "Warren", "Otto", "Alex", "Ira", "Wesley", "Curtis", "Wallace", "Lonnie", "Gordon", "Isaac", "Jerry", "Charley", "Jose", "Nathan", "Max", "Mack", "Rufus", "Arnold", "Irving", "Percy", "Bill", "Dan", "Willis", "Bennie", "Jimmie", "Orville", "Sylvester", "Rudolph", "Glen", "Nicholas", "Dewey", "Emil", "Roland", "Steve", "Calvin", "Mike", "Johnie", "Bert", "August", "Clifton", "Franklin", "Matthew", "Emmett", "Phillip", "Wayne", "Edmund", "Abraham", "Nathaniel", "Marshall", "Dave", "Elbert", "Clinton", "Felix", "Alton", "Ellis", "Nelson", "Amos", "Clayton", "Aaron", "Perry", "Adam", "Tony", "Irvin", "Jake", "Dennis", "Jerome", "Mark", "Cornelius", "Ollie", "Douglas", "Pete", "Ted", "Adolph", "Roger", "Jay", "Roscoe", "Juan" };
            epitaphs = new List<string> { "Earth has no sorrow that heaven can not heal", "Gone, but not forgotten", "In Loving Memory", "To live in the hearts of those we love is never to die", "Entered into rest", "Until we meet again", "I shall but love thee better after death", "Forever in our hearts", "Always in our hearts", "Rest in Peace", "Too well loved to ever be forgotten", "Home with God, which is far better", "The song is ended, but the melody lingers on", "Rest in thine, sweet memory ours", "Sweetly sleeping", "Loving memories last forever", "Hasten, oh blessed hour or reunion", "Step softly, a dream lies buried here", "Your love will light my way", "Your memory will ever be with me", "What we keep in memory is ours unchanged forever", "Death is only a shadow across the path to heaven", "In the morning we will remember them", "Through the mercy of God rest in peace", "He gave thee, He took thee,and He will restore thee", "Death is the golden key that opens the palace of Eternity.", "There is a sweet job that comes to us through sorrow.", "Earth hath no sorrow that heaven cannot heal.", "...There hath pass'd away a glory from the earth.", "The cross leads generations on.", "Death's but a path to be trod if man would ever pass to God.", "Life's a voyage that's homeward bound.", "He hath awakened from the dream of life.", "Beyond is the infinite morning of a day without tomorrow.", "Where He leads me I can safely go.", "Whither thou goest, I will go.", "Faith builds a bridge across the gulf of death.", "Until the day break, and the shadows flee away.", "'Tis not the whole of life to live, nor all of death to die.", "Where there is sorrow there is holy ground.", "Now twilight lets her curtain down and pins it with a star.", "Earth has no sorrow that heaven cannot heal.", "Where there is much light, the shadows are deepest.", "In Loving Memory", "Rest in Peace", "Forever in Our Hearts", "Each Soul Leaves a Legacy of Love", "Lost Now but Loved Forever", "Time Passes, Love Remains", "We Will Love You Always", "An Inspiration to All", "Peace Perfect Peace", "Sacred are the Memories", "Loved from Here to Eternity", "Fondly Loved and Deeply Mourned", "Ever Kind and True", "A Love, True And Constant", "A Sharing, Caring Person", "A Special Kind Of Love", "Grace And Dignity", "Always In Our Hearts", "An Inspiration To All Of Us", "An Unforgettable Person", "Asked For So Little But Gave So Very Much", "Brave In Spirit, Strong In Love", "Constant Of Faith, Generous By Heart", "Devoted In Love", "Everybody’s Best Friend", "Faith, Hope And Courage", "Faithful Forever", "Forever Grateful And Faithful", "Forever In Our Hearts", "Forever Missed", "Gone But Never Forgotten", "In God’s Care", "In Loving Memory", "In Memoriam", "In One Of The Stars I Shall Be Living", "Life If Not Forever, Love Is", "Love Is A Light That Never Dims", "Mourn Not My Death, But Celebrate My Life", "My Lifetime Companion", "One Of A Kind", "Our Little Angel", "Our Love Is Eternal", "Rest In Peace", "Strong In Love, Brave In Spirit", "The Best Is Yet To Come", "Together Forever", "Until We Meet Again", "We Miss You", "We Remember How You Loved Us", "We’ll Be Together Again", "What We Keep In Memory, Is Ours Forever", "Wonderful Was Your Love For Us", "Your Light Will Shine Forever", "Love Never Ends", "They Gave Their Today for Our Tomorrow", "Loving Memories Last Forever", "Earth has no Sorrow that Heaven Cannot Heal", "To Live in the Hearts of Others is not to Die", "Forever Young, Forever in our Hearts", "Precious are the Memories" };


            // The float overload of Range includes both ends, so flooring a value in 0 to 3.999
            // gives 0, 1, 2 or 3. For example, 2.7 becomes 2.
            int index = (Int32)Math.Floor(UnityEngine.Random.Range(0, 3.999f));

            // The same index picks both the gravestone and the grass variant, so variant 2 stone
            // always pairs with variant 2 grass.
            myTexture_headstone = Resources.Load<Texture2D>("Images/Gravestones/Gravestones_" + index);
            myTexture_floor = Resources.Load<Texture2D>("Images/Grass/Grasstiles_" + index);
            // Create sprite here using the texture above
            // http://docs.unity3d.com/Documentation/ScriptReference/Sprite.Create.html
            Sprite tempSprite1 = Sprite.Create(myTexture_headstone, new Rect(0, 0, 64, 64), new Vector2(), 64);
            // A Vector2() pivot is the bottom-left corner. At 64 pixels per unit, each 64x64
            // sprite covers exactly one world unit.
            Sprite tempSprite2 = Sprite.Create(myTexture_floor, new Rect(0, 0, 64, 64), new Vector2(), 64);
            // Create a gameobject
            // http://docs.unity3d.com/Documentation/ScriptReference/GameObject.html
            new_sprite_headstone = new GameObject();
            // Two separate objects let the stone and the grass be layered independently.
            new_sprite_floor = new GameObject();

            // Attach a sprite rendeder component
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer.html
            new_sprite_headstone.AddComponent<SpriteRenderer>();
            new_sprite_floor.AddComponent<SpriteRenderer>();

            // Get a reference of the sprite renderer 
            // http://docs.unity3d.com/Documentation/ScriptReference/GameObject.GetComponent.html
            SpriteRenderer spriteRenderer = new_sprite_headstone.GetComponent<SpriteRenderer>();
            // The stone and the grass use the same layer, so only sortingOrder decides which one
            // is drawn on top.
            spriteRenderer.sortingLayerName = "Background";
            // Both renderers share the Background layer; the higher order draws the stone over its
            // grass.
            spriteRenderer.sortingOrder = 1;
            // The grass keeps the default sortingOrder of 0, which places it under the stone.
            SpriteRenderer spriteRenderer2 = new_sprite_floor.GetComponent<SpriteRenderer>();
            spriteRenderer2.sortingLayerName = "Background";


            // Assign the sprite above to the sprite rendeder
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer-sprite.html
            spriteRenderer.sprite = tempSprite1;
            spriteRenderer2.sprite = tempSprite2;
            // Shifting the bottom-left pivot by half a unit centres the sprite on the cell. For
            // tile (3,2), the sprite covers x 2.5 to 3.5 and y 1.5 to 2.5.
            new_sprite_floor.transform.position = new Vector3(x - 0.5f, y - 0.5f, 0);
            // The stone uses the same position as the grass, so it fully overlays its grass tile.
            new_sprite_headstone.transform.position = new Vector3(x - 0.5f, y - 0.5f, 0);

            //claim tile
            Occupied = new Human(x,y);

            // The float Range includes both ends, so values above 0.5 give a clue, which happens
            // about half the time. A value of exactly 0.5 gives no clue.
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
            {
                // HasClue and ClueKeys are set only on this branch. Stones that lose the roll keep
                // whatever values they inherit.
                HasClue = true;
                // The int Range excludes its upper end, so the index runs from 0 to Count-1. If
                // margie.ClueKeys were empty, Range(0,0) would return 0 and the indexer would
                // throw.
                ClueKeys.Add(margie.ClueKeys[UnityEngine.Random.Range(0, margie.ClueKeys.Count)]);
            }

            // The inscription is generated last, after the word lists above have been filled.
            ReadOut = CreateReadout();
        }

        /// <summary>
        /// Builds "NAME SURNAME", then "birth-death", then an epitaph, separated by CRLF. For
        /// example: "EDNA SMITH\r\n1925-1967\r\nRest in Peace". Each call makes new random choices,
        /// so calling it again gives a different inscription.
        /// </summary>
        public string CreateReadout()
        {

            string readout = string.Empty;

            // ToUpper also capitalises the mixed-case first name, so the whole name line reads in
            // capitals.
            readout += GenerateName().ToUpper();
            readout += "\r\n";
            readout += GenerateYears();
            readout += "\r\n";
            // The int Range excludes Count, which keeps the index inside the list.
            readout += epitaphs[UnityEngine.Random.Range(0, epitaphs.Count)];
            return readout;
        }

        /// <summary>
        /// Marks this stone and replaces its generated inscription with a fixed one. This fixed
        /// text puts the years before the name, which is the reverse of CreateReadout's order.
        /// </summary>
        public void ResetToWinner()
        {
            WinnerStone = true;
            ReadOut = "1930-1996\r\nBenjamin Johnson\r\nCaring Father and Loving Husband";
        }

        /// <summary>
        /// Returns the years as "birth-death". The birth year runs from 1900 to 1949 and the
        /// lifespan from 10 to 59, so death years fall between 1910 and 2008.
        /// </summary>
        private string GenerateYears()
        {
            string years = string.Empty;
            // The int overload excludes the upper bound, so 1950 itself is never picked.
            int birthYear = UnityEngine.Random.Range(1900, 1950);
            // For example, a birth year of 1925 and a lifespan of 42 give a death year of 1967.
            // The death year is therefore always at least 10 years after the birth year.
            int deathYear = birthYear + UnityEngine.Random.Range(10, 60);
            // Appending an int to the string converts it with its default ToString formatting.
            years += birthYear;
            years += "-";
            years += deathYear;
            return years;
        }

        /// <summary>
        /// Picks a first name from one of the two given-name lists, chosen roughly half and half,
        /// and appends a surname after a single space.
        /// </summary>
        private string GenerateName()
        {
            string name = string.Empty;
            // Range(0f, 1f) includes both ends, so any value at or below 0.5 picks from LadyNames.
            float pickNameList = UnityEngine.Random.Range(0f, 1f);
            if (pickNameList > .5)
            {
                // The int Range with Count as its upper bound keeps the index valid, because the
                // upper bound is excluded.
                name += ManFirst[UnityEngine.Random.Range(0, ManFirst.Count)];
            }
            else
            {
                name += LadyNames[UnityEngine.Random.Range(0, LadyNames.Count)];
            }
            name += " ";
            // Surnames come from the upper-case list, so the full name is only fully upper case
            // once CreateReadout applies ToUpper.
            name += surnames[UnityEngine.Random.Range(0, surnames.Count)];
            return name;
        }
    }
}
