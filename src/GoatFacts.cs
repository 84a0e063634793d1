/*
 * Holds a fixed list of short animal fact messages and hands out one of them at random. All the
 * data sits in one private static array, which is filled the first time the type is used. size()
 * reports how many messages there are, and get() picks one with Unity's random generator. No
 * instance is needed for either call, and neither call changes the list, so they can be called in
 * any order and as often as needed. The pick ignores which animal is selected, so goat, horse and
 * llama messages are equally likely.
 */
using System;
using UnityEngine;

public class GoatFacts {

  /// <summary>
  /// The constructor does nothing. Every member that holds data or behaviour is static, so an
  /// instance offers nothing beyond what the static calls already give.
  /// </summary>
  public GoatFacts() {

  }

  /// <summary>
  /// The message pool holds 106 entries, so valid indexes run from 0 to 105. A static initializer
  /// builds it the first time GoatFacts is touched, and no shown code writes to it afterwards,
  /// which keeps size() and get() in step. Entries are grouped in three runs by animal, but nothing
  /// reads that grouping, because get() treats every entry the same way. Adding or removing an
  /// entry needs no other change, since both public methods read the length at the time of the
  /// call.
  /// </summary>
  private static string[] facts =

    new string[]
    {
      "An intact adult male goat is called a buck. Click here for the goat!",
      "A castrated male goat is called a wether. Click here for the goat!",
      "An adult female goat is called a doe. Click here for the goat!",
      "Immature goats collectively are called kids. Immature or not, click here for the goat!",
      "Goats were the first animals domesticated by man somewhere are 7,000 -10,000 B.C.E. Click here for yours!",
      "The ancient Egyptian Pharaoh Cephranes was buried with more than 2,000 goats. Click here for one of them!",
      "Goats live 8 to 12 years. Click here for yours!",
      "There are over 200 recognized breeds of goat. Click here for yours!",
      "Female goats can range between 22 and 300 lbs, Click here for the goat!",
      "Male goats can range between 27 and 380 lbs, Click here for the goat!",
      "Both male and female goats can have horns and beards. Bearded or not, Click here for yours!",
      "Male goats can breed as early as 4 months old, but yours just screams. Click here for him!",
      "Female goats can breed as early as 7 months old, but yours just screams. Click here for her!",
      "It is advisable to wait until goats reach 60%-75% of their adult weight before breeding, but click here and it will scream!",
      "Goats will eat all your shrubs before they touch your lawn, but yours can scream right now, click here!",
      "Goats can have 1-6 kids per litter, with twins being the most common. Click here for the goat!",
      "There are approximately 500 million goats in the world, click here to see yours yell at you!",
      "The U.S. has approximately 3 million with Texas leading production, click here to see yours!",
      "China has 170 million goats, click here to see yours!",
      "The largest importer of goats is the U.S. and the largest exporter of goats is Australia. Yours is on your phone, click here!",
      "Throughout the world, it is estimated that more people eat goat meat and drink goat milk than any other animal. click here to see yours!",
      "It is estimated that 72% of the world's milk consumption is from goats. click here to see yours!",
      "Goat milk is fairly similar in nutrients to cow's milk and can replace it in virtually any recipe. Click here for your goat!",
      "Goat meat is called Chevon or Cabrito, Click here for your goat!",
      "Goat meat is lower in fat and cholesterol than beef, pork and even chicken. Click here for your goat!",
      "In days of old, goats were often kept on sailing ships as \"compact\" source of fresh milk and meat.  Click here for your goat!",
      "Along with the octopus, goat pupils are rectangular. Click here for your goat!",
      "Goats are thought to have excellent night vision and can often be found browsing at night. click here to see yours!",
      "Goat should not be kept alone. They are herd animals and prefer the company of at least one other goat...or you! click here to see yours!",
      "Goats will readily accept animals of other species as companions including horses and cattle (and you! click here to see yours!)",
      "Goats have no upper front teeth. Instead they have a hard \"gum pad\" in the place of upper front teeth (well, your silly goat has some!)",
      "Like horses, you can estimate a goats age by the configuration of and wear on its teeth. click here for your goat!",
      "Goats are sometimes kept with racehorses as a companion animal. This is thought to have a calming effect on the horse.",
      "The term \"Get your goat\" (meaning to agitate someone) is rumored to have originated from the practice of stealing a racehorse's companion goat so that it would do poorly.",
      "A group of goats has multiple acceptable names including herd, trip, and tribe.  Click here for your goat!",
      "Goat herds are usually led by a female called the \"herd queen.\" click here to see yours!",
      "Goats are ruminants with four stomachs and are closely related to sheep, deer, cows and bison. click here to see yours!",
      "Goats DO NOT eat tin cans or garbage. It is thought this rumor came about as goats may have been frequently seen eating labels off of cans to get at the tasty glue.",
      "Goats can survive on land that would starve cattle and sheep, due to their selective browsing habits and the wide range of plants they will eat.",
      "Goats are good swimmers. click here to see yours!",
      "Goats can be trained to pull carts and can also be used as pack animals. click here to see yours!",
      "A trained \"pack goat\" can carry 30% of its weight in cargo. click here to see yours!",
      "Goat droppings are virtually indistinguishable from deer, so pack goats would be a good choice for \"covert\" operations in many areas.",
      "It is rumored that goats \"discovered\" coffee. Thanks goats!",
      "It is thought ancient goat herders noticed that goats became more energetic after eating the beans of the (then unknown) coffee plant.",
      "Mohair comes from the Angora goat. Click here to see YOUR goat!",
      "Each Angora goat can produce about 4 pounds of fleece per year. Warmmmm. ",
      "Cashmere comes from the Cashmere goat. click here to see your goat!",
      "Each Cashmere goat can produce about one pound of fleece per year. click here to see your goat!",
      "da Vinci enjoyed making drawings of horses. Yours makes noises. Click here to hear them!",
      "And adult horse's brain weighs about half of a human's. Use your brain to click here and see your horse!",
      "Horses cannot vomit...but they definitely fart. Makes yours do just that now!",
      "The first cloned horse was in Italy 2003.  Your horse is original, check it out now!",
      "The word 'chivalry' comes from 'cheval,' the French word for horse.",
      "Horse-drawn chariot racing was the first Olympic sport in 680 BC.",
      "The richest horse-race in the world, the Dubai World Cup, has a 6 million dollar purse.",
      "Horses like sweet flavors, not sours or bitters.",
      "An official measurement of a horse's height is taken without it's shoes on...obviously. Yours is only the size of your phone screen though.",
      "Horses drink at least 25 gallons of water every day...#megahydrated",
      "Horse teeth never stop growing, just click here and open up the app, you'll see",
      "Ragween kills more horses than most other toxic plants. Thank goodness your horse never gets out of your phone.",
      "Re-growing a horse hoof takes roughtly 9-12 months",
      "Horses have shown up in cave paintings dating back to 15000BC. ",
      "Cut blades of grass can cause colic in horses, so please don't let yours out of your phone...or, don't cut your phone's grass...?",
      "16 muscles in each ear allows a horse to rotate it 180 degrees.  Your horse always hears you...",
      "Ponies live longer than horses, sometimes well into their 50's.  Your horse is still a young sproud mobile app",
      "There are four horses of the apocalypse, but you only have one on your phone...and it's funny.",
      "A horse's knee joint is the equivalent to the human wrist.",
      "The gestation period for a mare is 11 months, the horse on your phone was far less, though.",
      "Horses with pink skin can get a sunburn, so don't leave your phone in the sun!",
      "A small indent in a horse's skin is considered, and is called a 'prophet's mark.'  Click here to see if your horse has one!",
      "Horses were first domesticated more than 5000 years ago, who would have known then that you'd have one on your phone!",
      "Horses have great long-term memory, so be nice to yours when you have it make noises at you.",
      "The oldest horse on record lived to the age of 62, and died in 1822.",
      "Horses thrive on routine, so if you could make sure to open up the app daily so your horse gets to know you, that's very important!",
      "The best way to determine a horse's age is it's teeth...'Never look a gift horse in the mouth,' but you can look at the horse on your phone all you want!",
      "If you pinch a horse's skin and it takes time to return to normal from the pinch, your horse needs water",
      "A horse's stomach should always be making gurgling noises, except your horse on your phone, it makes other noises...",
      "The largest horse museum in the world is the International Museum of the Horse in Kentucky",
      "Horses will get lonely if they are left alone. Click here to keep yours company!!",
      "Arabian horses have one fewer vertebrae and one less rib than other breeds",
      "When cantering, a horse will take a breath with every stride.",
      "Horses will mourn the passing of a companion.",
      "Llamas live an average of 15 to 29 years.",
      "A male llama is called a 'sire,' and the female is called a 'dam'",
      "A group of llamas is a herd.",
      "It's believed that 25,000 years ago, llama like animals were common in many areas of present-day United States",
      "The Inca people of South America considered llamas their lifeline as llamas were their only means of livilihood ",
      "There are four categories of the lama genus: llama, alpaca, guanaco, and vicuña",
      "Guanaco are on the list of endangered species, thank goodness the llama on your phone is safe!",
      "Fibers from a llama are fireproof. See, the llama on your phone isn't JUST here for your entertainment :)",
      "Llamas, like camels, can survive for weeks without water because they collect moisture from their food",
      "llamas are trustworthy and capable of carrying heavy loads, but the one on your phone is mainly just funny",
      "Llamas have 32 teeth.  Click here to count how many teeth your llama has!",
      "Llama ears are banana shaped",
      "Llamas can easily be trained! Click here to train the one on your phone!",
      "If you disturb a llama, it won't bite you....it will spit on you.  Yes, even the one on your phone!",
      "Llamas can carry 20%-30% of their body weight, but don't overburden one or it will sit down and spit on you...",
      "Like humans, llamas follow a social ranking method. A small fight can destroy the disciplined character of a llama.",
      "Female llamas give birth standing up, and delivery takes 30 minutes (I know, not fair, right??)",
      "The female llama can only take half and inch of it's tongue from it's mouth, making french-kissing and nose-cleaning difficult...",
      "llamas are used as guards of other livestock, especially sheep, in the western US.",
      "Llamas are usually very peaceful and calm. Click here to prove it! ",
      "Llama manure is almost oderless (don't believe it? click here, then smell your phone).",
      "Llamas share a bathroom (they tend to poop in the same place!)",
      "Llamas are used in therapy due to their calming effects (now you have calming power at your fingertips!)"
    };

  /// <summary>
  /// Returns the number of messages, which is 106 with the current list. It reads the live array
  /// length, so it stays correct when entries are added or removed. It also matches the exclusive
  /// upper bound that get() passes to Random.Range.
  /// </summary>
  public static int size() {
    return facts.Length;
  }

  /// <summary>
  /// Draws an index with UnityEngine.Random.Range(int, int), whose upper bound is exclusive. With
  /// 106 entries the index falls between 0 and 105, and each message has the same chance. For
  /// example, a draw of 48 returns the last goat message and a draw of 49 returns the first horse
  /// one. Calls are independent, so the same message can come back twice in a row. The fully
  /// qualified name is needed because the using System directive also brings System.Random into
  /// scope, and a bare Random would be ambiguous.
  /// </summary>
  public static string get() {
    return facts[UnityEngine.Random.Range(0, facts.Length)];
  }
}
